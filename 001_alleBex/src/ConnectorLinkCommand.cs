/*
 * Implements a Revit command that joins fabrication connectors on two elements that are linked by
 * a run of connected elements. Execute clears the selection and builds an element filter. If the
 * command key is held it runs ConnectMultiple, which picks a batch of first elements and then a
 * matching batch of second elements; otherwise ConnectSingle repeats one first pick and one second
 * pick until the user stops. Both modes use TryFindConnection, which walks a PathFinder from the
 * first element, picks the connector at each end that faces the path, and checks their profiles.
 * ConnectPair then refuses pinned path elements and joins the connectors in its own transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.SelectionFilter;
using alleBex.Core.Revit.Settings;

namespace alleBex
{

/// <summary>
/// Manual transaction mode means the command opens its own transactions, which ConnectPair does
/// once for each pair.
/// </summary>
[Transaction(TransactionMode.Manual)]
[Regeneration(RegenerationOption.Manual)]
internal sealed class ConnectorLinkCommand : FabricationTransitionConnector
{
  private const int MaxPickAttempts = 3;

  public ConnectorLinkCommand()
  {
  }

  protected override string ButtonText
  {
    get { return EnvelopeBox.Get(); }
  }

  protected override string ToolTip
  {
    get { return Yonder2.Get(); }
  }

  protected override string LongDescription
  {
    get { return StringResource.ReadString(154483); }
  }

  private static string helpLinkUrl;

  internal static string HelpLinkUrl
  {
    get { return helpLinkUrl; }
    set { helpLinkUrl = value; }
  }

  public override string CommandName
  {
    get {
      return StaticHolder1272.Get();
    }
  }

  public override System.IO.Stream IconResource
  {
    get { return ReflectionExtensions.OpenEmbeddedResource(IconResourceNames.Get(), StringResource.ReadString(154520)); }
  }

  /// <summary>
  /// Clearing the selection first matters because the second-pick filter in ConnectMultiple treats
  /// already selected elements as taken.
  /// </summary>
  protected override Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
  {
    UIDocument uiDocument = StaticHolder1164
      .Invoke(SingletonHolder114.Invoke(commandData));
    bool multipleMode = ControlExtensions
      .IsCommandKeyHeld(uiDocument);

    RevitExtensions2
      .ClearSelection(DefaultHolder46.Invoke(uiDocument));

    SelectionFilter selectionFilter;
    ElementSelectionFilter elementFilter = SharedHolder21.Invoke(HolderLichen.Get(), StaticHolder274.Invoke(uiDocument))
      .CreateSelectionFilter((SelectionConfigurationFeatures)ResourceData.ReadInt32(32304), out selectionFilter);
    // Non-null elements that pass SingletonHolder12313 and fail SelfHolder094 (the same test
    // VerifyNotPinned uses to reject path elements) are accepted by comparing whether they carry
    // the fabrication pattern id against a configured value. All other elements get a configured
    // fallback value.
    elementFilter.AddFilter(delegate (Element element) {
        if (element != null
            && SingletonHolder12313.Invoke(element)
            && !SelfHolder094.Invoke(element))
        {
          return (FabricationPatterns.ContainsPatternId(SingletonHolder1276.Get(), element) ? 1 : 0) == ResourceData.ReadInt32(103920);
        }

        return ResourceData.ReadInt32(103924) != 0;
      });


    return multipleMode ? ConnectMultiple(uiDocument, elementFilter) : ConnectSingle(uiDocument, elementFilter);
  }

  /// <summary>
  /// Picks first elements, builds a path finder for each, picks the same number of second elements,
  /// and pairs them with SelectMatches. Each match is connected in its own transaction.
  /// </summary>
  private Result ConnectMultiple(UIDocument uiDocument, ElementSelectionFilter elementFilter)
  {
    Document document = StaticHolder274.Invoke(uiDocument);

    // These three locals are shared by reference with every TryFindConnection call, including
    // hover tests made by the second filter. Each call that succeeds overwrites them, so their
    // values are only read straight after a successful call.
    Connector targetConnector = ConnectorHolder.Value;
    Connector sourceConnector = ConnectorHolder.Value;
    ElementId[] pathIds = ElementIdArrayHolder.Ids;

    string firstPrompt = InstanceHolder01911.Get();

    if( !ElementPicker
      .TryPickElements(
        elementFilter,
        uiDocument,
        0 != ResourceData.ReadInt32(32308),
        firstPrompt,
        out IEnumerable<Element> firstPicked,
        preSelection: null,
        useEnterToFinish: 0 != ResourceData.ReadInt32(32312),
        allowElementsFromLink: 0 != ResourceData.ReadInt32(32316)))
    {
      return (Result)ResourceData.ReadInt32(32320);
    }

    Element[] firstElements = firstPicked.ToArray();

    (Element, PathFinder)[] pairs =
      firstElements.Select(delegate (Element element) {
        // Each first element gets its own PathFinder, so later lookups can tell which first
        // element a candidate belongs to.
        return (
          element,
          PathFinder.Create(element, 0 != ResourceData.ReadInt32(103928), ElementPredicateHolder2.Predicate));
      })
      .ToArray();

    // Compares every ordered pair of first picks, so n picks cost n² checks. When StaticHolder032
    // holds for their two ids, the pick is rejected if the other element's finder reaches this
    // element. One hit shows an error and ends the command before any second pick.
    if( pairs.Any(
        delegate ((Element, PathFinder) pair) {
          return pairs.Any(
            delegate ((Element, PathFinder) other) {
              if (
                StaticHolder032.Get(
                  SingletonHolder1314
                    .Invoke(
                      pair.Item1), SingletonHolder1314
                    .Invoke(
                      other.Item1)))
              {
                return other.Item2.Contains(
                  pair.Item1);
              }
              return 0 != ResourceData.ReadInt32(103944);
            });
        }))
    {
      Dialogs.ShowError(
        InstanceHolder0354.Get(),
        StringHolder.Text);

      return (Result)ResourceData.ReadInt32(32324);
    }

    Predicate<Element>[] predicates = ElementPredicateArrayFactory
      .CreateArray(
        ResourceData.ReadInt32(32328));

    // The second filter finds the first pair whose finder reaches the candidate. With no such
    // pair, or when an element already selected in the active document is reachable by that
    // finder, it returns a configured flag. Otherwise TryFindConnection decides, and it also
    // overwrites the shared connector locals.
    predicates[ResourceData.ReadInt32(32332)] = delegate (Element element) {
      (Element, PathFinder) match = pairs.FirstOrDefault(
        delegate ((Element, PathFinder) pair) {
          return pair.Item2.Contains(element);
        });

      if (match.Item2 == null)
      {
        return ResourceData.ReadInt32(103932) != 0;
      }

      if (RevitExtensions2.ToElements(
            SelectionIdsReader.Invoke(DefaultHolder46.Invoke(ColorizerSettingsKey.ActiveUIDocument)),
            ColorizerSettingsKey.ActiveDocument)
          .Any(delegate (Element selected) { return match.Item2.Contains(selected); }))
      {
        return ResourceData.ReadInt32(103936) != 0;
      }

      return TryFindConnection(match.Item2, match.Item1, element, ref targetConnector, ref sourceConnector, ref pathIds);
    };

    var secondFilter = new ElementSelectionFilter(predicates);

    string secondPrompt = InstanceHolder284.Get();

    if( !ElementPicker
      .TryPickElements(
        secondFilter,
        uiDocument,
        0 != ResourceData.ReadInt32(32336),
        secondPrompt,
        out IEnumerable<Element> secondPicked,
        preSelection: null,
        useEnterToFinish: 0 != ResourceData.ReadInt32(32340),
        allowElementsFromLink: 0 != ResourceData.ReadInt32(32344)))
    {
      return (Result)ResourceData.ReadInt32(32348);
    }

    Element[] secondElements = secondPicked.ToArray();

    // A mismatch in counts is an error because SelectMatches pairs first and second elements one
    // by one.
    if( (int)ElementArrayLengthReader2.GetLength(firstElements) !=
        (int)ElementArrayLengthReader2.GetLength(secondElements) )
    {
      Dialogs.ShowError(
        InstanceHolder136.Get(),
        StringHolder.Text);

      return (Result)ResourceData.ReadInt32(32352);
    }

    (Connector, Connector, ElementId[])[] matches
      = EnumerableExtensions
        .SelectMatches(
          pairs,
          secondElements,
          delegate ((Element, PathFinder) pair, Element element) {
            // The tuple at 217 copies the shared ref locals at once, because the next call
            // overwrites them. When there is no match, the reset helper fills the default result
            // instead.
            if (
              pair.Item2.Contains(element)
              && TryFindConnection(
                  pair.Item2, pair.Item1,
                  element, ref targetConnector,
                  ref sourceConnector,
                  ref pathIds))
            {
              return (
                (targetConnector,
                sourceConnector,
                pathIds),
                0 != ResourceData.ReadInt32(103940));
            }

            ((Connector, Connector, ElementId[]), bool) result = default;
            ConnectorPairFlagResetter.ResetConnectorPairWithFlag(ref result);
            return result;
          }
        ).ToArray();

    // Fewer matches than first picks means some picks found no partner, so the user must confirm
    // before the rest are connected.
    if( (int)ConnectorTripleArrayHelper.GetLength(matches) !=
        (int)ElementArrayLengthReader2.GetLength(firstElements) )
    {
      if (!Dialogs.ConfirmLocalized(
            InstanceHolder513.Get(),
            StringHolder.Text))
      {
        return (Result)ResourceData.ReadInt32(32356);
      }
    }

    // The tuple is stored as (target, source, path), so Item2 is the source and Item1 the target.
    // The first failure stops the loop; pairs already handled stay done because each uses its own
    // transaction.
    foreach( (Connector, Connector, ElementId[]) ip in matches )
    {
      if( !ConnectPair(
        document, ip.Item3, ip.Item2, ip.Item1))
      {
        return (Result)ResourceData.ReadInt32(32364);
      }
    }

    return (Result)ResourceData.ReadInt32(32372);
  }

  /// <summary>
  /// Repeats a first pick and a second pick until a pick is cancelled. The result depends on
  /// whether any ConnectPair call reported success.
  /// </summary>
  private Result ConnectSingle(UIDocument uiDocument, ElementSelectionFilter elementFilter)
  {
    Document document = StaticHolder274.Invoke(uiDocument);

    bool connected
      = 0 != ResourceData.ReadInt32(32376);
    while ( ElementPicker
      .TryPickElements(
        elementFilter,
        uiDocument, 0 != ResourceData.ReadInt32(32380),
        Fjord2.Get(),
        out IEnumerable<Element> picked,
        preSelection: null,
        useEnterToFinish: 0 != ResourceData.ReadInt32(32384),
        allowElementsFromLink: 0 != ResourceData.ReadInt32(32388)))
    {
      // This relies on a successful pick returning at least one element; only the first one is
      // used.
      Element firstElement = picked.First();

      if( !TryPickSecondElement(
        uiDocument, firstElement,
        SecondPickPrompt.Get(), out Connector
          sourceConnector,
        out Connector targetConnector,
        out ICollection<ElementId> pathIds))
      {
        // A failed second pick ends the whole loop, not just this iteration.
        break;
      }

      if( ConnectPair(
        document, pathIds.ToArray(),
        sourceConnector, targetConnector))
      {
        connected = 0 != ResourceData.ReadInt32(32392);
      }
    } // End loop for multiple selections

    if( !connected )
    {
      return (Result)ResourceData.ReadInt32(32396);
    }

    return (Result)ResourceData.ReadInt32(32400);
  }

  /// <summary>
  /// Checks pins before the transaction is created, so a pinned path never opens one.
  /// </summary>
  private bool ConnectPair(Document document, ElementId[] pathIds, Connector sourceConnector, Connector targetConnector)
  {
    if( !VerifyNotPinned(
      document, pathIds))
    {
      return 0 != ResourceData.ReadInt32(32404);
    }

    using( Transaction transaction =
      SingletonHolder0133.Get(document, CommandName) )
    {
      TransactionStatus startStatus =
        Host023.Invoke(transaction);
      ICollection<ElementId> pathIdCollection
        = SelfHolder093
          .Invoke(document,
            pathIds);
      SentinelHolder122.Invoke(document);
      {
        // An exception from either connect call is caught, and the user chooses whether to go on.
        // Declining returns before the commit step.
        try
        {
          CanConnectConnectors(sourceConnector, targetConnector, document, CommandName);
          ConnectConnectors(sourceConnector, targetConnector, document);
        }
        catch( Exception )
        {
          if (!Dialogs.Confirm(
            SingletonHolder0962.Get(),
            Holder1109.Get()))
          {
            return 0 != ResourceData.ReadInt32(32408);
          }
        }
      }

      TransactionStatus commitStatus =
        BriskNookHolder.Invoke(transaction) ;

      return 0 != ResourceData.ReadInt32(32412);
    }
  }

  /// <summary>
  /// Shows a single warning, with the command name filled in, if any element on the path fails the
  /// SelfHolder094 test.
  /// </summary>
  private bool VerifyNotPinned(Document document, IEnumerable<ElementId> elementIds)
  {
    if( elementIds.Any(
      delegate(ElementId elementId) {
        return SelfHolder094.Invoke(
          Holder0532.Invoke(document, elementId));
      } ) )
    {
      Dialogs
        .ShowWarning(
          Lahar.Get(
            InstanceHolder563.Get(),
            CommandName), StringHolder.Text);

      return 0 != ResourceData.ReadInt32(32416);
    }

    return 0 != ResourceData.ReadInt32(32420);
  }

  /// <summary>
  /// The ref outputs are written only on full success, so after a failure the caller's previous
  /// values are left as they were. Each guard returns a configured flag: the second element fails
  /// SelfHolder094, it carries the fabrication pattern id, there is no path, or the path is shorter
  /// than the configured minimum.
  /// </summary>
  private bool TryFindConnection(PathFinder pathFinder,
    Element firstElement, Element secondElement, ref Connector targetConnector, ref Connector sourceConnector,
    ref ElementId[] pathIds)
  {
    if( SelfHolder094.Invoke(secondElement))
    {
      return 0 != ResourceData.ReadInt32(32424);
    }

    if (FabricationPatterns.ContainsPatternId(
      SingletonHolder1276.Get(), secondElement))
    {
      return 0 != ResourceData.ReadInt32(32428);
    }

    Element[] path = pathFinder.FindPath(
      firstElement, secondElement);

    if( null == path
      || (int)ElementArrayLengthReader2.GetLength(path) < ResourceData.ReadInt32(32432))
    {
      return 0 != ResourceData.ReadInt32(32436);
    }

    // For each id on the path, the end-id array is rebuilt from both end elements, and the id is
    // kept depending on whether IsOneOf matches against the configured value. The resulting set
    // decides which connector on each end is chosen.
    HashSet<ElementId>
      connectorIds =
        EnumerableExtensions.ToHashSet(
          RevitExtensions2.ToElementIds(path)
            .Where(delegate(ElementId elementId) {
              ElementId[] endIds = ElementIdArrayFactory.CreateElementIdArray(ResourceData.ReadInt32(103948));
              endIds[ResourceData.ReadInt32(103952)] = SingletonHolder1314.Invoke(secondElement);
              endIds[ResourceData.ReadInt32(103956)] = SingletonHolder1314.Invoke(firstElement);

              return (EnumerableExtensions.IsOneOf(elementId, endIds) ? 1 : 0) == ResourceData.ReadInt32(103960);
            }));

    // Both ends return the same flag when they lack a connector that faces the path.
    if( !TryGetFirstConnector(firstElement, connectorIds, out Connector
      firstConnector))
    {
      return 0 != ResourceData.ReadInt32(32440);
    }

    if (!TryGetFirstConnector(secondElement, connectorIds,
        out Connector secondConnector)) 
    {
      return 0 != ResourceData.ReadInt32(32440);
    }

    // Only connectors whose profiles can be joined give a result. The first element supplies the
    // source and the second the target.
    if( CanConnectWithProfiles(firstConnector, secondConnector) )
    {
      targetConnector = secondConnector;
      sourceConnector = firstConnector;
      pathIds = connectorIds.ToArray();

      return 0 != ResourceData.ReadInt32(32444);
    }

    return 0 != ResourceData.ReadInt32(32448);
  }

  /// <summary>
  /// Takes the element's connectors in order and returns the first whose connected neighbour's
  /// owner id is in connectorIds. A connector with no neighbour is tested with the fallback id from
  /// SelfHolder127.
  /// </summary>
  private static bool TryGetFirstConnector(Element element, HashSet<ElementId> connectorIds, out Connector connector)
  {
    connector = RevitExtensions2.GetConnectors(element, Array.Empty<ConnectorType>())
      .FirstOrDefault(delegate (Connector candidate) {
        Connector connected = RevitExtensions2.FindConnectedConnector(candidate);
        ElementId connectedId = connected == null
          ? null
          : SingletonHolder1314.Invoke(InstanceHolder07012.Get(connected));
        if (connectedId == null)
        {
          connectedId = SelfHolder127.Get();
        }

        return HostSetContains.Invoke(connectorIds, connectedId);
      });

    return connector != null;
  }

  /// <summary>
  /// The connection is recomputed for the element actually picked, so hover tests on other
  /// candidates do not affect the result.
  /// </summary>
  private bool TryPickSecondElement(UIDocument uiDocument, Element firstElement, string prompt, out Connector sourceConnector, out Connector targetConnector, out ICollection<ElementId> pathIds)
  {
    // Outputs start as null, so a cancelled pick or one that does not match leaves them null.
    sourceConnector = null;
    targetConnector = null;
    pathIds = null;

    PathFinder pathFinder =
      PathFinder
        .Create(
          firstElement,
          0 != ResourceData.ReadInt32(32452),
          ElementPredicateHolder2.Predicate);

    // These scratch locals take the writes from hover tests in the filter predicate and are never
    // returned.
    ElementId[] pickedPathIds
      = ElementIdArrayHolder.Ids;
    Connector pickedSource
      = ConnectorHolder.Value;

    Connector pickedTarget = ConnectorHolder.Value;

    Predicate<Element>[] predicates =
      ElementPredicateArrayFactory.CreateArray(ResourceData.ReadInt32(32456));

    // Every hovered candidate runs a full path search from the first element.
    predicates[ResourceData.ReadInt32(32460)] = 
      delegate (Element candidate) {
        return TryFindConnection(pathFinder,
          firstElement, candidate
          , ref pickedTarget, ref pickedSource,
          ref pickedPathIds);
      };

    if( !ElementPicker
      .TryPickElements(
        new ElementSelectionFilter(predicates),
        uiDocument,
        0 != ResourceData.ReadInt32(32464),
        prompt,
        out IEnumerable<Element> secondPicked,
        preSelection: null,
        useEnterToFinish: 0 != ResourceData.ReadInt32(32468),
        allowElementsFromLink: 0 != ResourceData.ReadInt32(32472)))
    {
      return 0 != ResourceData.ReadInt32(32476);
    }

    Connector finalSource = null;
    Connector finalTarget = null;
    ElementId[] finalPathIds = null;
    Element picked = secondPicked.FirstOrDefault();
    // If the pick returned no element, the final values stay null and the method returns false.
    if (picked != null)
      TryFindConnection(pathFinder, firstElement, picked,
        ref finalTarget, ref finalSource, ref finalPathIds);

    sourceConnector = finalSource;
    targetConnector = finalTarget;
    pathIds = finalPathIds;

    // A null path means the picked element did not match, even though the pick itself succeeded.
    return pathIds != null;
  }

  /// <summary>
  /// Allows an extra connection only when the two connectors' directions are aligned, as the base
  /// class helper judges it.
  /// </summary>
  protected override bool IsExtraConnectionAllowed(Connector firstConnector, Connector secondConnector)
  {
    return FabricationTransitionConnector.IsDirectionAligned(firstConnector, secondConnector);
  }
}
}
