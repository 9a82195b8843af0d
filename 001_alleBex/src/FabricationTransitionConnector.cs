/*
 * Decides whether two MEP connectors may be joined, brings the source side into line with an
 * anchor connector, and then links them, with interactive helpers for choosing a connector in the
 * Revit UI. Picking works through a map from stable face-reference keys to open connectors: a
 * picked face reference is turned into the same kind of key and looked up in that map.
 * CanConnectConnectors rotates or moves the source side, or stretches a fabrication part, or
 * shifts an MEP curve. ConnectConnectors then joins the pair, and TryConnectFittings runs the two
 * in that order. The small nested classes hold the state that delegates passed to Revit pick
 * filters, LINQ queries and path finding read from.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
   internal abstract partial class FabricationTransitionConnector : ExternalCommandBase
   {
      /// <summary>
      /// Per-instance cache keyed by ElbowKey that holds a fabrication service button with an
      /// integer beside it. It is read through the FabTransitionButtons property.
      /// </summary>
      private readonly Dictionary<ElbowKey, (FabricationServiceButton ServiceButton, int TransitionInt)> fabTransitionButtons = new Dictionary<ElbowKey, (FabricationServiceButton, int)>();


      protected FabricationTransitionConnector ()
      {
      }

      /// <summary>
      /// Applies its tests in a fixed order, and the first test that returns settles the result.
      /// First comes a pair of fabrication parts, then a domain mismatch, then a family instance
      /// paired with a fabrication part, then the type ids taken from a built-in parameter, then
      /// the system ids. Last come the fallbacks for each domain. A pair of non-fabrication
      /// elements in the same domain can pass every earlier test and reach the switch.
      /// </summary>
      internal static bool AreConnectorsCompatible ( Connector first, Connector second )
      {
         FabricationPart firstPart = FabricationPartCaster2.TryCast( InstanceHolder07012.Invoke( first ) );
         if ( firstPart != null )
         {
            FabricationPart secondPart = FabricationPartCaster2.TryCast( InstanceHolder07012.Invoke( second ) );
            if ( secondPart != null )
            {
               // The fabrication configuration is taken from the current document. It is used only
               // to look up the entries of the two part ids below.
               FabricationConfiguration configuration = Holder253.Create( ColorizerSettingsKey.CurrentDocument );
               // The configuration entries are compared only when both the InstanceHolder273
               // values and the part ids of the two parts differ. If either one matches, control
               // falls through to the stored result that follows.
               if ( InstanceHolder273.Invoke( firstPart ) != InstanceHolder273.Invoke( secondPart ) )
               {
                  if ( PartIdReader.Invoke( firstPart ) != PartIdReader.Invoke( secondPart ) )
                  {
                     return EpsilonSlot.Invoke( SentinelHolder89.Invoke( configuration, PartIdReader.Invoke( firstPart ) ), SentinelHolder89.Invoke( configuration, PartIdReader.Invoke( secondPart ) ) );
                  }
               }

               return ResourceData.ReadInt32( 32916 ) != 0;
            }
         }

         // A domain mismatch, for example HVAC against piping, ends the check before any parameter
         // is read.
         if ( Holder0405.Invoke( first ) != Holder0405.Invoke( second ) )
         {
            return ResourceData.ReadInt32( 32920 ) != 0;
         }

         // Covers a family instance on one side and a fabrication part on the other, in either
         // order.
         if ( FamilyInstanceCaster2.AsFamilyInstance( InstanceHolder07012.Invoke( first ) ) != null && FabricationPartCaster2.TryCast( InstanceHolder07012.Invoke( second ) ) != null || FamilyInstanceCaster2.AsFamilyInstance( InstanceHolder07012.Invoke( second ) ) != null && FabricationPartCaster2.TryCast( InstanceHolder07012.Invoke( first ) ) != null )
         {
            return ResourceData.ReadInt32( 32924 ) != 0;
         }

         // A missing parameter falls back to ElementIdCache.Cache, so the IsValid test below
         // decides on that value rather than failing on null.
         Parameter firstParameter = ServiceHolder74.Invoke( InstanceHolder07012.Invoke( first ), (BuiltInParameter)ResourceData.ReadInt32( 32928 ) );
         ElementId firstTypeId = firstParameter == null ? ElementIdCache.Cache : ParameterElementIdReader.Create( firstParameter );
         Parameter secondParameter = ServiceHolder74.Invoke( InstanceHolder07012.Invoke( second ), (BuiltInParameter)ResourceData.ReadInt32( 32932 ) );
         ElementId secondTypeId = secondParameter == null ? ElementIdCache.Cache : ParameterElementIdReader.Create( secondParameter );
         // When both type ids are valid, their comparison is final and system ids are never
         // consulted.
         if ( RevitExtensions2.IsValid( firstTypeId ) && RevitExtensions2.IsValid( secondTypeId ) )
         {
            return SingletonHolder04311.Create( firstTypeId, secondTypeId );
         }

         // System ids are read only when neither type id is valid. If exactly one is valid,
         // control goes straight to the domain switch.
         if ( !RevitExtensions2.IsValid( firstTypeId ) )
         {
            if ( !RevitExtensions2.IsValid( secondTypeId ) )
            {
               Parameter firstSystemParameter = ServiceHolder74.Invoke( InstanceHolder07012.Invoke( first ), (BuiltInParameter)ResourceData.ReadInt32( 32936 ) );
               ElementId firstSystemId = firstSystemParameter == null ? ElementIdCache.Cache : ParameterElementIdReader.Create( firstSystemParameter );
               Parameter secondSystemParameter = ServiceHolder74.Invoke( InstanceHolder07012.Invoke( second ), (BuiltInParameter)ResourceData.ReadInt32( 32940 ) );
               ElementId secondSystemId = secondSystemParameter == null ? ElementIdCache.Cache : ParameterElementIdReader.Create( secondSystemParameter );
               if ( RevitExtensions2.IsValid( firstSystemId ) )
               {
                  if ( RevitExtensions2.IsValid( secondSystemId ) )
                  {
                     return SingletonHolder04311.Create( firstSystemId, secondSystemId );
                  }
               }
            }
         }

         // Switching on the first connector's domain is enough, because a mismatch with the second
         // connector already returned above.
         switch ( Holder0405.Invoke( first ) )
         {
            case Domain.Undefined:
               return ResourceData.ReadInt32( 32944 ) != 0;
            case Domain.DomainHvac:
               // The duct system types decide only when they differ and the first one is defined.
               // The second type is then matched against a stored value. Equal types, or an
               // undefined first type, get the stored fallback.
               if ( InstanceHolder0911.Invoke( first ) != InstanceHolder0911.Invoke( second ) && InstanceHolder0911.Invoke( first ) != DuctSystemType.UndefinedSystemType )
               {
                  return (int)InstanceHolder0911.Invoke( second ) == ResourceData.ReadInt32( 32948 );
               }

               return ResourceData.ReadInt32( 32952 ) != 0;
            case Domain.DomainElectrical:
               return ResourceData.ReadInt32( 32956 ) != 0;
            case Domain.DomainPiping:
               // Follows the same rule as the HVAC branch, but uses the pipe system types.
               if ( Holder0235.Invoke( first ) != Holder0235.Invoke( second ) && Holder0235.Invoke( first ) != PipeSystemType.UndefinedSystemType )
               {
                  return (int)Holder0235.Invoke( second ) == ResourceData.ReadInt32( 32960 );
               }

               return ResourceData.ReadInt32( 32964 ) != 0;
            case Domain.DomainCableTrayConduit:
               return ResourceData.ReadInt32( 32968 ) != 0;
            // Any Domain value not listed here throws instead of guessing a result.
            default:
               throw SelfHolder0822.Create();
         }
      }

      /// <summary>
      /// Joins source to target. When the target's owner has a straight location line, the source
      /// owner is removed and the target line is rebuilt to the length sourceOffset + targetOffset.
      /// For example, values of 0.5 and 0.25 give a 0.75-unit line from the chosen start point. The
      /// source's former neighbour is then passed with the target to InstanceHolder0742. Otherwise
      /// the two connectors go to InstanceHolder0742 directly and no element is removed.
      /// </summary>
      protected internal static bool ConnectConnectors ( Connector source, Connector target, Document document )
      {
         // The paired connectors and end offsets must be read before the source's owner is
         // deleted on the line path, because the source element is not usable after that call.
         Connector sourcePaired = RevitExtensions2.GetPairedConnector( InstanceHolder07012.Invoke( source ), source, ViewHolder.CurrentView );
         // The target owner's other connector in the current view. It becomes the start of the
         // rebuilt line when the line is not reversed.
         Connector targetPaired = RevitExtensions2.GetPairedConnector( InstanceHolder07012.Invoke( target ), target, ViewHolder.CurrentView );
         double sourceOffset = RevitExtensions2.GetDiameter( InstanceHolder07012.Invoke( source ), ViewHolder.CurrentView );
         double targetOffset = RevitExtensions2.GetDiameter( InstanceHolder07012.Invoke( target ), ViewHolder.CurrentView );
         double totalOffset = sourceOffset + targetOffset;
         // The connector now attached to the source's paired connector, captured before deletion.
         // It is null when nothing is attached, and the link step below is then skipped.
         Connector pairedNeighbor = RevitExtensions2.FindConnectedConnector( sourcePaired );
         LocationCurve locationCurve = LocationCurveCaster.TryCastToLocationCurve( Queue2.Invoke( InstanceHolder07012.Invoke( target ) ) );
         if ( locationCurve != null )
         {
            Line line = LineCaster.AsLine( InstanceHolder0396.Invoke( locationCurve ) );
            if ( line != null )
            {
               Monitor.Invoke( document, SingletonHolder1314.Invoke( InstanceHolder07012.Invoke( source ) ) );
               // isReversed holds when the vector from target to targetPaired points along the
               // line's own direction within the stored tolerance. In that case the line is
               // rebuilt from the target connector's origin instead of from the paired connector.
               bool isReversed = RevitExtensions2.AreClose( InstanceHolder1104.Create( SelfHolder422.Invoke( targetPaired ), SelfHolder422.Invoke( target ) ), InstanceHolder05510.Invoke( line ), ResourceData.ReadDouble( 32972 ) );
               XYZ start;
               if ( !isReversed )
               {
                  start = SelfHolder422.Invoke( targetPaired );
               }
               else
               {
                  start = SelfHolder422.Invoke( target );
               }

               // The new line keeps the old direction but starts at the chosen point. Its length
               // is the total of the two end values read earlier.
               Line newLine = SingletonHolder1296.CreateLine( start, SingletonHolder0319.Create( start, SingletonHolder0877.Create( InstanceHolder05510.Invoke( line ), totalOffset ) ) );
               Reef.Invoke( locationCurve, newLine );
               if ( isReversed )
               {
                  // In the reversed case the rebuilt curve is shifted by sourceOffset along the
                  // InstanceHolder01311 form of its direction. This shift runs after Reef has
                  // applied the new line.
                  DefaultHolder74.Invoke( locationCurve, SingletonHolder0877.Create( InstanceHolder01311.Create( InstanceHolder05510.Invoke( newLine ) ), sourceOffset ) );
               }

               if ( pairedNeighbor != null )
               {
                  InstanceHolder0742.Create( pairedNeighbor, target );
               }

               return ResourceData.ReadInt32( 32980 ) != 0;
            }
         }

         // This fallback is used when the target's owner has no location curve or its curve is not
         // a line.
         InstanceHolder0742.Invoke( source, target );
         return ResourceData.ReadInt32( 32980 ) != 0;
      }

      /// <summary>
      /// For two fabrication parts, differing part ids whose configuration entries fail the
      /// comparison return a stored result. Otherwise the result is whether the InstanceHolder0756
      /// values of the two parts are equal. A pair that is not two fabrication parts gets a stored
      /// result.
      /// </summary>
      private static bool IsSameFabricationService ( Connector first, Connector second )
      {
         FabricationPart firstPart = FabricationPartCaster2.TryCast( InstanceHolder07012.Invoke( first ) );
         if ( firstPart != null )
         {
            FabricationPart secondPart = FabricationPartCaster2.TryCast( InstanceHolder07012.Invoke( second ) );
            if ( secondPart != null )
            {
               FabricationConfiguration configuration = Holder253.Create( ColorizerSettingsKey.CurrentDocument );
               if ( PartIdReader.Invoke( firstPart ) != PartIdReader.Invoke( secondPart ) )
               {
                  if ( !EpsilonSlot.Invoke( SentinelHolder89.Invoke( configuration, PartIdReader.Invoke( firstPart ) ), SentinelHolder89.Invoke( configuration, PartIdReader.Invoke( secondPart ) ) ) )
                  {
                     return ResourceData.ReadInt32( 32984 ) != 0;
                  }
               }

               return InstanceHolder0756.Invoke( firstPart ) == InstanceHolder0756.Invoke( secondPart );
            }
         }

         return ResourceData.ReadInt32( 32988 ) != 0;
      }

      /// <summary>
      /// Builds the face-reference-key to connector map for the open connectors of the given
      /// elements. A connector is mapped only when a visible face of its element lies at its
      /// origin; two connectors on one face share the key, and the first one keeps it.
      /// </summary>
      private static Dictionary<string, Connector> GetConnectorMap ( IEnumerable<ElementConnectorInfo> elements, UIDocument uiDocument )
      {
         ConnectorSelectionState state = new ConnectorSelectionState();
         state.UiDocument = uiDocument;
         state.ConnectorMap = new Dictionary<string, Connector>();
         // Both delegates are bound to this state object, so the loop adds through the same map
         // that is returned.
         state.ProjectConnector = state.ProjectConnectorEntry;
         state.AddConnectorAction = state.AddIfMissing;
         foreach ( ElementConnectorInfo info in elements )
         {
            if ( info == null )
            {
               continue;
            }
            // An entry whose element has no visible geometry adds nothing. Its connectors are then
            // not pickable by face.
            ElementGeometry geometry = RevitExtensions2.GetVisibleGeometry( info.Element, null, false );
            if ( geometry == null )
            {
               continue;
            }
            foreach ( Connector connector in info.OpenConnectors )
            {
               // A connector is kept only when a face is found at its origin. The face's
               // reference, not the connector, supplies the map key.
               if ( geometry.TryFindFace( connector.Origin, out Face face, null, false, null ) )
               {
                  state.AddConnectorAction( state.ProjectConnector( new ValueTuple<Connector, Face, bool>( connector, face, true ) ) );
               }
            }
         }
         return state.ConnectorMap;
      }

      /// <summary>
      /// Maps a single element. For a family instance, the non-null Opal2 value replaces the
      /// element before its connectors are read.
      /// </summary>
      private static Dictionary<string, Connector> GetConnectorMap ( Element element, UIDocument uiDocument )
      {
         FamilyInstance familyInstance = FamilyInstanceCaster2.AsFamilyInstance( element );
         if ( familyInstance != null )
         {
            if ( Opal2.Invoke( familyInstance ) != null )
            {
               element = Opal2.Invoke( familyInstance );
            }
         }

         // The array size, slot and flag come from stored values. The element is wrapped in an
         // ElementConnectorInfo so that the batch overload does the mapping.
         ElementConnectorInfo[] infos = SelectionRuleArrayFactory.NewArray( ResourceData.ReadInt32( 32992 ) );
         infos[ResourceData.ReadInt32( 32996 )] = new ElementConnectorInfo( element, ResourceData.ReadInt32( 33000 ) != 0 );
         return GetConnectorMap( (IEnumerable<ElementConnectorInfo>)infos, uiDocument );
      }

      /// <summary>
      /// Collects the connectors of every given element. With none found, message is set and no
      /// connector comes back. When the count equals a stored value, the connector at a stored
      /// index is taken without prompting. Otherwise a notice is shown and the user picks: by
      /// nearest point when any connector has a transition category, else by clicking a connector
      /// face. message is empty on every path that has connectors.
      /// </summary>
      protected static bool TrySelectConnector ( UIDocument uiDocument, ElementConnectorInfo[] elements, out Connector connector, out string message )
      {
         // The SelectMany delegate is created once and cached in DelegateCache.ConnectorsOf for
         // later calls.
         Connector[] connectors = elements.SelectMany( DelegateCache.ConnectorsOf ?? ( DelegateCache.ConnectorsOf = DelegateCache.Instance.GetConnectors ) ).ToArray();
         if ( EnumerableExtensions.IsNullOrEmpty( connectors ) )
         {
            connector = null;
            message = SentinelHolder26.Create();
            return ResourceData.ReadInt32( 33008 ) != 0;
         }

         if ( (int)ConnectorArrayLengthReader.CountConnectors( connectors ) == ResourceData.ReadInt32( 33012 ) )
         {
            connector = connectors[ResourceData.ReadInt32( 33016 )];
         }
         else
         {
            // The notice is shown before either kind of pick, so it appears even if the user then
            // cancels.
            Dialogs.ShowNotice( SingletonHolder612.Create(), ServiceHolder62.Create() );
            if ( HasTransitionCategory( connectors ) )
            {
               if ( !TryPickNearestConnector( uiDocument, connectors, out connector ) )
               {
                  message = "";
                  return ResourceData.ReadInt32( 33020 ) != 0;
               }
            }
            else if ( !TryPickConnectorByReference( uiDocument, elements, GiltNookHolder.Create(), out connector ) )
            {
               message = "";
               return ResourceData.ReadInt32( 33024 ) != 0;
            }
         }

         message = "";
         return ResourceData.ReadInt32( 33028 ) != 0;
      }

      /// <summary>
      /// Returns the connector closest to a picked point, measured in a plane built from the view.
      /// A null view or a cancelled pick leaves the connector null and returns a stored result.
      /// </summary>
      private static bool TryPickNearestConnector ( UIDocument uiDocument, Connector[] connectors, out Connector connector )
      {
         connector = null;
         View view = ColorizerElementLookup.Invoke( uiDocument );
         double distance = default;
         if ( view != null )
         {
            PlaneProjection projection = new PlaneProjection();
            projection.Plane = InstanceHolder756.Create( NormalProvider.Invoke( view ), SingletonHolder11811.Invoke( view ) );
            // When SlotHolder090 gives null for the view, the view is first given a value built
            // from the document and the projection plane, before the point pick starts.
            if ( SlotHolder090.Invoke( view ) == null )
            {
               SingletonHolder0554.Invoke( view, SelfHolder0393.Create( StaticHolder274.Invoke( uiDocument ), projection.Plane ) );
            }

            XYZ point = SelectionHelpers.PickPoint( DefaultHolder46.Invoke( uiDocument ), (ObjectSnapTypes)ResourceData.ReadInt32( 33032 ), SelfInstanceHolder0110.Create(), ResourceData.ReadInt32( 33036 ) != 0, ResourceData.ReadInt32( 33040 ) != 0 );
            if ( point != null )
            {
               // The picked point is projected into projection.UvResult. This has to happen before
               // the sort, because ComputeUvDistance measures each connector against that stored
               // UV.
               ImportWizard.Invoke( projection.Plane, point, ref projection.UvResult, ref distance );
               // The connectors are ordered by their distance key and the first one is taken. When
               // two keys are equal, the order of the ordering helper decides between them.
               connector = SequenceIterators.FirstItem( SequenceIterators.OrderByKey( connectors, new Func<Connector, double>( projection.ComputeUvDistance ) ) );
               return ResourceData.ReadInt32( 33044 ) != 0;
            }
         }

         return ResourceData.ReadInt32( 33048 ) != 0;
      }

      /// <summary>
      /// Lets the user click a face that carries an open connector. Only faces in the map pass the
      /// pick filter, and the picked reference's key is looked up in the same map.
      /// </summary>
      private static bool TryPickConnectorByReference ( UIDocument uiDocument, IEnumerable<ElementConnectorInfo> elements, string prompt, out Connector connector )
      {
         TransitionFilter filter = new TransitionFilter();
         filter.UiDocument = uiDocument;
         filter.ConnectorMap = GetConnectorMap( elements, filter.UiDocument );
         // With no mappable faces, a warning naming the element ids is logged and the user is
         // never prompted.
         if ( EnumerableExtensions.IsNullOrEmpty( filter.ConnectorMap ) )
         {
            StaticHolder91.Create().LogWarn( Canyon3.Create( StringResource.ReadString( 154729 ), StringExtensions2.JoinWith( elements.Select( DelegateCache.ElementIdOf ?? ( DelegateCache.ElementIdOf = DelegateCache.Instance.GetElementIdOf ) ), StringResource.ReadString( 19510 ) ) ) );
            connector = null;
            return ResourceData.ReadInt32( 33052 ) != 0;
         }

         ElementSelectionFilter selectionFilter = new ElementSelectionFilter();
         // MatchesConnectorReference tests map membership only, so a reference outside the map
         // cannot be picked.
         StaticHolder082.Invoke( selectionFilter, new Func<Reference, XYZ, bool>( filter.MatchesConnectorReference ) );
         connector = null;
         Reference reference;
         if ( ElementPicker.TryPickReference( selectionFilter, filter.UiDocument, (ObjectType)ResourceData.ReadInt32( 33056 ), prompt, out reference, ResourceData.ReadInt32( 33060 ) != 0 ) )
         {
            // InstanceHolder216 fills connector through the ref argument. Its return value becomes
            // the method result.
            return InstanceHolder216.Invoke( filter.ConnectorMap, ReferenceKeys.ToStableKey( StaticHolder274.Invoke( filter.UiDocument ), reference ), ref connector );
         }

         return ResourceData.ReadInt32( 33064 ) != 0;
      }

      /// <summary>
      /// The categories allowed in the pick come from the selection configuration of the current
      /// document. SelectionContext.AllowReference also rejects excluded ids and the start
      /// connector's owner. A cancelled pick, or a face without a mapped connector, gives null and
      /// false.
      /// </summary>
      protected bool TryPickConnectorWithFilter ( UIDocument uiDocument, Connector startConnector, string prompt, out Connector pickedConnector, HashSet<ElementId> excludedIds = null )
      {
         SelectionContext context = new SelectionContext();
         context.UiDocument = uiDocument;
         context.ExcludedIds = excludedIds;
         context.Owner = this;
         context.StartConnector = startConnector;
         alleBex.Core.Revit.SelectionFilter.SelectionFilter selectionFilter;
         SharedHolder21.Invoke( HolderLichen.Create(), StaticHolder274.Invoke( context.UiDocument ) ).CreateSelectionFilter( (alleBex.Core.Revit.Settings.SelectionConfigurationFeatures)ResourceData.ReadInt32( 33068 ), out selectionFilter );
         context.CategoryFilter = EnumerableExtensions.ToHashSet<BuiltInCategory>( selectionFilter.GetCategories() );
         ElementSelectionFilter filter = new ElementSelectionFilter();
         StaticHolder082.Invoke( filter, new Func<Reference, XYZ, bool>( context.AllowReference ) );
         Reference reference;
         Connector connector;
         if ( !ElementPicker.TryPickReference( filter, context.UiDocument, (ObjectType)ResourceData.ReadInt32( 33072 ), prompt, out reference, ResourceData.ReadInt32( 33076 ) != 0 ) )
         {
            connector = null;
         }
         else
         {
            // The picked reference is resolved to its element, and then to the connector whose
            // face key matches the reference.
            connector = GetConnectorFromReference( context.UiDocument, SelfHolder1243.Invoke( StaticHolder274.Invoke( context.UiDocument ), reference ), reference );
         }

         pickedConnector = connector;
         return pickedConnector != null;
      }

      /// <summary>
      /// Returns null for an invalid element or when no mapped face matches the reference. Each
      /// call rebuilds the map for that one element.
      /// </summary>
      internal static Connector GetConnectorFromReference ( UIDocument uiDocument, Element element, Reference reference )
      {
         if ( !RevitExtensions2.IsValid( element ) )
         {
            return null;
         }

         Dictionary<string, Connector> connectorMap = GetConnectorMap( element, uiDocument );
         string key = ReferenceKeys.ToStableKey( StaticHolder274.Invoke( uiDocument ), reference );
         Connector connector = null;
         if ( !InstanceHolder216.Invoke( connectorMap, key, ref connector ) )
         {
            return null;
         }

         return connector;
      }

      private Dictionary<ElbowKey, (FabricationServiceButton ServiceButton, int TransitionInt)> FabTransitionButtons => fabTransitionButtons;

      /// <summary>
      /// Returns a stored result on a domain mismatch or when IsExtraConnectionAllowed vetoes the
      /// pair. Otherwise the first connector's profile type, minus a stored offset, picks one of
      /// four stored results, and any other difference throws. Only the first connector's profile
      /// is examined.
      /// </summary>
      protected bool CanConnectWithProfiles ( Connector first, Connector second )
      {
         if ( Holder0405.Invoke( first ) != Holder0405.Invoke( second ) || !IsExtraConnectionAllowed( first, second ) )
         {
            return ResourceData.ReadInt32( 33080 ) != 0;
         }

         ConnectorProfileType profile = InstanceHolder00510.Invoke( first );
         bool result;
         switch ( (int)profile - ResourceData.ReadInt32( 33084 ) )
         {
            case 0:
               result = ResourceData.ReadInt32( 33088 ) != 0;
               break;
            case 1:
               result = ResourceData.ReadInt32( 33092 ) != 0;
               break;
            case 2:
               result = ResourceData.ReadInt32( 33096 ) != 0;
               break;
            case 3:
               result = ResourceData.ReadInt32( 33100 ) != 0;
               break;
            default:
               throw SelfHolder0822.Create();
         }

         return result;
      }

      /// <summary>
      /// A hook for derived commands to add a veto. The base returns a stored value.
      /// </summary>
      protected virtual bool IsExtraConnectionAllowed ( Connector first, Connector second )
      {
         return ResourceData.ReadInt32( 33104 ) != 0;
      }

      /// <summary>
      /// Compares the first connector's direction with the InstanceHolder01311 form of the second
      /// connector's direction, within a stored tolerance.
      /// </summary>
      protected static bool IsDirectionAligned ( Connector first, Connector second )
      {
         return RevitExtensions2.AreClose( Holder033.Invoke( Slot0202.Invoke( first ) ), InstanceHolder01311.Create( Holder033.Invoke( Slot0202.Invoke( second ) ) ), ResourceData.ReadDouble( 33108 ) );
      }

      protected bool CanConnectConnectors ( Connector source, Connector anchor, Document document )
      {
         return CanConnectConnectors( source, anchor, document, CommandName );
      }

      /// <summary>
      /// Brings the source side to the anchor. When the angle between the two directions is not the
      /// stored target angle, the source run is rotated about an axis through the source origin and
      /// then moved onto the anchor. Otherwise a fabrication part is stretched or moved and
      /// renumbered, an MEP curve's location is shifted, or another element is moved by the origin
      /// difference. Null connectors and incompatible profiles return a stored result before
      /// anything changes.
      /// </summary>
      internal static bool CanConnectConnectors ( Connector source, Connector anchor, Document document, string commandName )
      {
         double? tolerance = null;
         if ( source == null || anchor == null )
         {
            return ResourceData.ReadInt32( 33116 ) != 0;
         }

         if ( !RevitExtensions2.AreProfilesCompatible( source, anchor ) )
         {
            return ResourceData.ReadInt32( 33120 ) != 0;
         }

         XYZ sourceDirection = Holder033.Invoke( Slot0202.Invoke( source ) );
         XYZ anchorDirection = Holder033.Invoke( Slot0202.Invoke( anchor ) );
         double angle = DirectionAngle.Invoke( sourceDirection, anchorDirection );
         // The tolerance is reset before each IsAlmostEqual call so that every comparison starts
         // from the value ResetNullableDouble supplies.
         NullableDoubleResetter.ResetNullableDouble( ref tolerance );
         if ( !NumericExtensions.IsAlmostEqual( angle, ResourceData.ReadDouble( 33124 ), tolerance ) )
         {
            XYZ axis;
            NullableDoubleResetter.ResetNullableDouble( ref tolerance );
            // For the second stored angle, the rotation axis comes from the offset between
            // origins. If that offset is zero or parallel to the source direction, it cannot
            // define an axis, and the active view's normal is used instead.
            if ( NumericExtensions.IsAlmostEqual( angle, ResourceData.ReadDouble( 33132 ), tolerance ) )
            {
               XYZ offset = InstanceHolder1104.Create( SelfHolder422.Invoke( anchor ), SelfHolder422.Invoke( source ) );
               if ( InstanceHolder652.Invoke( offset ) || RevitExtensions2.IsParallelTo( sourceDirection, offset, ResourceData.ReadDouble( 33140 ) ) )
               {
                  axis = NormalProvider.Invoke( ActiveViewAccessor.Invoke( document ) );
               }
               else
               {
                  axis = Holder0345.Invoke( sourceDirection, offset );
               }
            }
            else
            {
               // For any other angle, the axis is derived from the two directions with Holder0345.
               axis = Holder0345.Invoke( anchorDirection, sourceDirection );
            }

            Line axisLine = Vectors.Create( SelfHolder422.Invoke( source ), axis );
            // The rotation amount is the stored base angle minus the measured angle. A trial
            // rotation of the source direction checks the result, and if it lands on the anchor
            // direction the stored increment is added.
            angle = ResourceData.ReadDouble( 33148 ) - angle;
            Line directionLine = Vectors.Create( SelfHolder422.Invoke( source ), sourceDirection );
            Transform rotation = SelfHolder172.Create( axis, angle );
            directionLine = LineCaster2.CastToLine( CurveTransformer.Invoke( directionLine, rotation ) );
            if ( RevitExtensions2.AreClose( anchorDirection, InstanceHolder05510.Invoke( directionLine ), ResourceData.ReadDouble( 33156 ) ) )
            {
               angle += ResourceData.ReadDouble( 33164 );
            }

            // Every element reached by PathFinder from the source owner that passes
            // IsUnconnectedElement is rotated and moved together, so the run keeps its shape.
            ElementId[] elementIds = PathFinder.Create( InstanceHolder07012.Invoke( source ), ResourceData.ReadInt32( 33172 ) != 0, DelegateCache.IsTargetElement ?? ( DelegateCache.IsTargetElement = DelegateCache.Instance.IsUnconnectedElement ) ).ElementIds;
            TransformUtils.RotateElements( document, elementIds, axisLine, angle );
            // The source origin is read again here, after the rotation. The move vector, anchor
            // minus source, therefore uses the rotated position.
            TransformUtils.MoveElements( document, elementIds, InstanceHolder1104.Create( SelfHolder422.Invoke( anchor ), SelfHolder422.Invoke( source ) ) );
            return ResourceData.ReadInt32( 33176 ) != 0;
         }

         PartCollector collector = new PartCollector();
         Element sourceOwner = InstanceHolder07012.Invoke( source );
         MEPCurve mepCurve = MepCurveTryCaster.TryCastToMepCurve( sourceOwner );
         if ( mepCurve == null )
         {
            FabricationPart part = FabricationPartCaster2.TryCast( sourceOwner );
            if ( part == null )
            {
               TransformUtils.MoveBy( InstanceHolder07012.Invoke( source ), InstanceHolder1104.Create( SelfHolder422.Invoke( anchor ), SelfHolder422.Invoke( source ) ) );
            }
            else
            {
               Line sourceLine = Vectors.Create( SelfHolder422.Invoke( source ), Holder033.Invoke( Slot0202.Invoke( source ) ) );
               ElementId partId = SingletonHolder1314.Invoke( part );
               // The anchor origin is projected onto the source connector's line. The projection's
               // values decide whether a stretch is possible.
               IntersectionResult projection = SingletonHolder0749.Invoke( sourceLine, SelfHolder422.Invoke( anchor ) );
               bool isStretched = false;
               NullableDoubleResetter.ResetNullableDouble( ref tolerance );
               if ( NumericExtensions.IsAlmostEqual( InstanceHolder0392.Invoke( projection ), ResourceData.ReadDouble( 33192 ), tolerance ) )
               {
                  if ( InstanceHolder05911.Invoke( part ) )
                  {
                     if ( FabricationStretchCheck.Invoke( part, source ) )
                     {
                        // The stretch needs all of these: the projection's InstanceHolder0392
                        // value equals a stored value, the part passes InstanceHolder05911 and
                        // FabricationStretchCheck, the source owner fails IsUsableElement, and the
                        // projection's SingletonHolder042 value is not the stored value.
                        if ( !RevitExtensions2.IsUsableElement( InstanceHolder07012.Invoke( source ) ) )
                        {
                           NullableDoubleResetter.ResetNullableDouble( ref tolerance );
                           if ( !NumericExtensions.IsAlmostEqual( SingletonHolder042.Invoke( projection ), ResourceData.ReadDouble( 33200 ), tolerance ) )
                           {
                              SingletonHolder0719.Invoke( part, source, SingletonHolder042.Invoke( projection ), ResourceData.ReadInt32( 33208 ) != 0 );
                              isStretched = true;
                           }
                        }
                     }
                  }
               }

               // When the part was not stretched, the whole part is moved by the origin
               // difference.
               if ( !isStretched )
               {
                  TransformUtils.MoveElement( document, partId, InstanceHolder1104.Create( SelfHolder422.Invoke( anchor ), SelfHolder422.Invoke( source ) ) );
               }

               // The anchor's fabrication part provides the part id. That id is copied onto each
               // fabrication part found from the moved part whose id still equals the moved part's
               // old id.
               collector.Part = FabricationPartCaster2.TryCast( InstanceHolder07012.Invoke( anchor ) );
               if ( collector.Part != null )
               {
                  PartIdMatcher matcher = new PartIdMatcher();
                  // The moved part's id is captured before any renumbering, so the matcher still
                  // recognises the old members.
                  matcher.TargetId = PartIdReader.Invoke( part );

                  try
                  {
                     SequenceIterators.ForEach( RevitExtensions2.ToElements( PathFinder.Create( part, ResourceData.ReadInt32( 33212 ) != 0, matcher.MatchesTargetId ).ElementIds, document ).OfType<FabricationPart>(), new Action<FabricationPart>( collector.ApplyPartId ) );
                  }
                  catch
                  {
                     MessageDialogs.ShowSuppressibleMessage( null, commandName, Lahar.Create( StringTemplate.Create(), ColorizerSettingsKey.ApplicationName ), Lahar.Create( InstanceHolder016.Create(), commandName ), null, null, ResourceData.ReadInt32( 33216 ) != 0, (MessageDialogs.DialogIcon)ResourceData.ReadInt32( 33220 ) );
                  }
               }
            }
         }
         else
         {
            NullableDoubleResetter.ResetNullableDouble( ref tolerance );
            // An MEP curve is shifted only when the InstanceHolder10214 value for the two origins
            // differs from the stored value.
            if ( !NumericExtensions.IsAlmostEqual( InstanceHolder10214.Invoke( SelfHolder422.Invoke( anchor ), SelfHolder422.Invoke( source ) ), ResourceData.ReadDouble( 33180 ), tolerance ) )
            {
               LocationCurve locationCurve = LocationCurveCaster.TryCastToLocationCurve( Queue2.Invoke( mepCurve ) );
               // A missing location curve, or a source owner that passes IsUsableElement, shows an
               // error and returns before the final document call.
               if ( locationCurve == null || RevitExtensions2.IsUsableElement( InstanceHolder07012.Invoke( source ) ) )
               {
                  Dialogs.ShowError( Cedar3.Create(), SingletonHolder020.Create() );
                  return ResourceData.ReadInt32( 33188 ) != 0;
               }

               DefaultHolder74.Invoke( locationCurve, InstanceHolder1104.Create( SelfHolder422.Invoke( anchor ), SelfHolder422.Invoke( source ) ) );
            }
         }

         // Runs after each non-rotation path that reaches here, before the stored result is
         // returned.
         SentinelHolder122.Invoke( document );
         return ResourceData.ReadInt32( 33224 ) != 0;
      }

      /// <summary>
      /// Connects the pair only after CanConnectConnectors reports success. If it does not, the
      /// stored result comes back without a connect attempt.
      /// </summary>
      internal static bool TryConnectFittings ( Connector source, Connector anchor, Document document, string commandName )
      {
         if ( CanConnectConnectors( source, anchor, document, commandName ) )
         {
            return ConnectConnectors( source, anchor, document );
         }

         return ResourceData.ReadInt32( 33228 ) != 0;
      }

      internal static bool HasTransitionCategory ( Connector[] connectors )
      {
         // Reuses the cached category test, creating it on first use.
         return connectors.Any( DelegateCache.IsTransitionConnectorTest ?? ( DelegateCache.IsTransitionConnectorTest = DelegateCache.Instance.IsTransitionCategory ) );
      }

      [Serializable]
      internal sealed class DelegateCache
      {
         public static Func<ValueTuple<Connector, Face, bool>, bool> FaceMatchPredicate;
         public static Func<ElementConnectorInfo, IEnumerable<Connector>> ConnectorsOf;
         public static Func<Connector, bool> IsTransitionConnectorTest;
         public static Func<ElementConnectorInfo, ElementId> ElementIdOf;
         public static Func<Element, bool> IsTargetElement;
         public static Func<Connector, Connector> SelfConnector;
         public static Func<Connector, ElementId> ConnectorElementId;
         public static readonly DelegateCache Instance = new DelegateCache();

         public DelegateCache ()
         {
         }

         /// <summary>
         /// When LengthComparer matches the probed face against GeometryObjectHolder.Instance, the
         /// probe's found flag decides. Otherwise a stored value is returned.
         /// </summary>
         internal bool IsFaceMatch ( ValueTuple<Connector, Face, bool> probe )
         {
            if ( LengthComparer.Create( probe.Item2, GeometryObjectHolder.Instance ) )
            {
               return probe.Item3;
            }

            return ResourceData.ReadInt32( 104492 ) != 0;
         }

         internal IEnumerable<Connector> GetConnectors ( ElementConnectorInfo info )
         {
            return ConnectorInfoReader.Invoke( info );
         }

         internal bool IsTransitionCategory ( Connector connector )
         {
            BuiltInCategory category = RevitExtensions2.GetBuiltInCategory( InstanceHolder07012.Invoke( connector ) );
            bool result;
            // Two stored category numbers count as transition categories, and every other category
            // gets the other stored result.
            if ( (int)category == ResourceData.ReadInt32( 104496 ) || (int)category == ResourceData.ReadInt32( 104500 ) )
            {
               result = ResourceData.ReadInt32( 104504 ) != 0;
            }
            else
            {
               result = ResourceData.ReadInt32( 104508 ) != 0;
            }

            return result;
         }

         internal ElementId GetElementIdOf ( ElementConnectorInfo info )
         {
            return SingletonHolder1314.Invoke( ConnectorInfoElement.Invoke( info ) );
         }

         /// <summary>
         /// Path-finding predicate. An element that fails SelfHolder094 and reports no checkout
         /// owner is judged by whether it is insulation. Any other element gets a stored result.
         /// </summary>
         internal bool IsUnconnectedElement ( Element element )
         {
            if ( !SelfHolder094.Invoke( element ) )
            {
               string owner;
               if ( !RevitExtensions2.TryGetCheckoutOwner( element, out owner, ResourceData.ReadInt32( 104512 ) != 0 ) )
               {
                  return ( RevitExtensions2.IsInsulation( element ) ? 1 : 0 ) == ResourceData.ReadInt32( 104516 );
               }
            }

            return ResourceData.ReadInt32( 104520 ) != 0;
         }

         internal Connector GetConnectorOf ( Connector connector )
         {
            return RevitExtensions2.FindConnectedConnector( connector );
         }

         internal ElementId GetConnectorElementId ( Connector connector )
         {
            return SingletonHolder1314.Invoke( InstanceHolder07012.Invoke( connector ) );
         }
      }

      /// <summary>
      /// Holds the anchor's fabrication part. ApplyPartId writes that part's id onto each part
      /// passed to it, and Part must be set before the ForEach runs.
      /// </summary>
      private sealed class PartCollector
      {
         public FabricationPart Part;

         public PartCollector ()
         {
         }

         internal void ApplyPartId ( FabricationPart part )
         {
            PartIdWriter.Invoke( part, PartIdReader.Invoke( Part ) );
         }
      }

      private sealed class PartIdMatcher
      {
         public int TargetId;

         public PartIdMatcher ()
         {
         }

         /// <summary>
         /// Non-fabrication elements get a stored result. Fabrication parts match when their id
         /// equals TargetId.
         /// </summary>
         internal bool MatchesTargetId ( Element element )
         {
            FabricationPart part = FabricationPartCaster2.TryCast( element );
            if ( part != null )
            {
               return PartIdReader.Invoke( part ) == TargetId;
            }

            return ResourceData.ReadInt32( 104524 ) != 0;
         }
      }

      private sealed class ConnectorTarget
      {
         public Connector SourceConnector;
         public Document Document;

         public ConnectorTarget ()
         {
         }

         internal bool MatchesSourceOwner ( Connector connector )
         {
            // Compares the StaticHolder1144 value of the given connector with that of
            // SourceConnector, then tests the outcome against a stored flag.
            return ( StaticHolder1144.Invoke( connector ) == StaticHolder1144.Invoke( SourceConnector ) ? 1 : 0 ) == ResourceData.ReadInt32( 104528 );
         }

         /// <summary>
         /// Parts whose ids appear in the pattern set return early. Otherwise, when the two
         /// connector bodies differ, the element's connector takes the other's body value, and the
         /// Document call follows the change.
         /// </summary>
         internal bool TryJoinFabricationParts ( FabricationPart element, FabricationPart other, Connector elementConnector, Connector otherConnector )
         {
            if ( FabricationPatterns.ContainsPatternId( SelfInstanceHolder1242.Create(), element ) || FabricationPatterns.ContainsPatternId( SelfInstanceHolder1242.Create(), other ) )
            {
               return ResourceData.ReadInt32( 104532 ) != 0;
            }

            FabricationConnectorInfo elementInfo = Holder1244.Invoke( elementConnector );
            FabricationConnectorInfo otherInfo = Holder1244.Invoke( otherConnector );
            if ( ConnectorBodyReader.Invoke( elementInfo ) != ConnectorBodyReader.Invoke( otherInfo ) )
            {
               // The body write sits between two SingletonHolder0272 calls with stored flags. The
               // second call is made after the write.
               SingletonHolder0272.Invoke( elementInfo, ResourceData.ReadInt32( 104536 ) != 0 );
               LabelPrinter.Invoke( elementInfo, ConnectorBodyReader.Invoke( otherInfo ) );
               SingletonHolder0272.Invoke( elementInfo, ResourceData.ReadInt32( 104540 ) != 0 );
               SentinelHolder122.Invoke( Document );
            }

            return ResourceData.ReadInt32( 104544 ) != 0;
         }
      }

      /// <summary>
      /// Sizes a connector to given offsets, creates a fabrication part from a service button,
      /// orients it, and joins it to the anchor and source. Its fields must be filled before these
      /// methods are called.
      /// </summary>
      private sealed class ConnectorAdjuster
      {
         public double LengthOffset;
         public Connector AnchorConnector;
         public double TargetOffset;
         public Document Document;
         public ValueTuple<FabricationServiceButton, int> ServiceButtonEntry;
         public Element Element;
         public XYZ SketchOrigin;
         public FabricationTransitionConnector Owner;
         public Connector SourceConnector;

         public ConnectorAdjuster ()
         {
         }

         /// <summary>
         /// A round profile uses LengthOffset divided by a stored value, and the method returns at
         /// once, so the height check is skipped. For other profiles, width and height are set
         /// separately and only when they differ from the current values.
         /// </summary>
         internal void AdjustLength ()
         {
            double currentWidth = RevitExtensions2.GetProfileSecondaryDimension( AnchorConnector );
            double? tolerance = null;
            NullableDoubleResetter.ResetNullableDouble( ref tolerance );
            if ( !NumericExtensions.IsAlmostEqual( LengthOffset, currentWidth, tolerance ) )
            {
               if ( InstanceHolder00510.Invoke( AnchorConnector ) == ConnectorProfileType.Round )
               {
                  InstanceHolder1246.Invoke( AnchorConnector, LengthOffset / ResourceData.ReadDouble( 104548 ) );
                  return;
               }

               StaticHolder1111.Invoke( AnchorConnector, LengthOffset );
            }

            double currentHeight = RevitExtensions2.GetProfileDimension( AnchorConnector );
            NullableDoubleResetter.ResetNullableDouble( ref tolerance );
            if ( !NumericExtensions.IsAlmostEqual( TargetOffset, currentHeight, tolerance ) )
            {
               if ( InstanceHolder00510.Invoke( AnchorConnector ) == ConnectorProfileType.Round )
               {
                  // A round profile that reaches the height step with a differing TargetOffset
                  // throws.
                  throw InstanceHolder10215.Create( Lahar.Create( StringResource.ReadString( 380278 ), (ConnectorProfileType)ResourceData.ReadInt32( 104556 ) ) );
               }

               StaticHolder223.Invoke( AnchorConnector, TargetOffset );
            }
         }

         internal FabricationPart GetFabricationPart ()
         {
            // Creates the part in Document from the cached service button, using a stored integer
            // and the element's InstanceHolder0808 value.
            return InstanceHolder00811.Create( Document, ServiceButtonEntry.Item1, ResourceData.ReadInt32( 104560 ), InstanceHolder0808.Invoke( Element ) );
         }

         /// <summary>
         /// Moves the part so that its InstanceHolder152 point lands on SketchOrigin, then applies
         /// up to two rotations about axes through that point. Each angle is measured between a
         /// connector's transformed direction and the anchor direction, and a rotation is skipped
         /// when its angle equals a stored value.
         /// </summary>
         internal void RouteToConnectors ( FabricationPart part, Connector[] connectors )
         {
            TransformUtils.MoveBy( part, InstanceHolder1104.Create( SketchOrigin, InstanceHolder152.Invoke( part ) ) );
            // The document call runs after each move or rotation and before the next angle is
            // read.
            SentinelHolder122.Invoke( Document );
            double firstAngle = InstanceHolder494.Invoke( InstanceHolder01311.Create( Holder033.Invoke( Slot0202.Invoke( connectors[ResourceData.ReadInt32( 104564 )] ) ) ), Holder033.Invoke( Slot0202.Invoke( AnchorConnector ) ), Anchor2.Invoke( Slot0202.Invoke( connectors[ResourceData.ReadInt32( 104568 )] ) ) );
            double? tolerance = null;
            NullableDoubleResetter.ResetNullableDouble( ref tolerance );
            if ( !NumericExtensions.IsAlmostEqual( firstAngle, ResourceData.ReadDouble( 104572 ), tolerance ) )
            {
               TransformUtils.RotateAbout( part, Vectors.Create( InstanceHolder152.Invoke( part ), Anchor2.Invoke( Slot0202.Invoke( connectors[ResourceData.ReadInt32( 104580 )] ) ) ), firstAngle );
               SentinelHolder122.Invoke( Document );
            }

            double secondAngle = InstanceHolder494.Invoke( InstanceHolder01311.Create( Holder033.Invoke( Slot0202.Invoke( connectors[ResourceData.ReadInt32( 104584 )] ) ) ), Holder033.Invoke( Slot0202.Invoke( AnchorConnector ) ), SingletonHolder0612.Invoke( Slot0202.Invoke( connectors[ResourceData.ReadInt32( 104588 )] ) ) );
            NullableDoubleResetter.ResetNullableDouble( ref tolerance );
            if ( !NumericExtensions.IsAlmostEqual( secondAngle, ResourceData.ReadDouble( 104592 ), tolerance ) )
            {
               TransformUtils.RotateAbout( part, Vectors.Create( InstanceHolder152.Invoke( part ), SingletonHolder0612.Invoke( Slot0202.Invoke( connectors[ResourceData.ReadInt32( 104600 )] ) ) ), secondAngle );
               SentinelHolder122.Invoke( Document );
            }
         }

         /// <summary>
         /// Aligns and joins one part connector to the anchor, then aligns and joins the source to
         /// another. A failure at any step stops the chain and returns a stored result, and steps
         /// already done stay in place.
         /// </summary>
         internal bool CanRouteBetween ( Connector[] connectors )
         {
            if ( Owner.CanConnectConnectors( connectors[ResourceData.ReadInt32( 104604 )], AnchorConnector, Document ) )
            {
               if ( FabricationTransitionConnector.ConnectConnectors( connectors[ResourceData.ReadInt32( 104608 )], AnchorConnector, Document ) )
               {
                  if ( Owner.CanConnectConnectors( SourceConnector, connectors[ResourceData.ReadInt32( 104612 )], Document ) )
                  {
                     return FabricationTransitionConnector.ConnectConnectors( SourceConnector, connectors[ResourceData.ReadInt32( 104616 )], Document );
                  }
               }
            }

            return ResourceData.ReadInt32( 104620 ) != 0;
         }
      }

      private sealed class ConnectorSelectionState
      {
         public UIDocument UiDocument;
         public Dictionary<string, Connector> ConnectorMap;
         public Func<ValueTuple<Connector, Face, bool>, ValueTuple<string, Connector>> ProjectConnector;
         public Action<ValueTuple<string, Connector>> AddConnectorAction;

         public ConnectorSelectionState ()
         {
         }

         internal ValueTuple<string, Connector> ProjectConnectorEntry ( ValueTuple<Connector, Face, bool> probe )
         {
            // The key comes from the probed face's reference in the document, and the value is the
            // probed connector.
            return new ValueTuple<string, Connector>( ReferenceKeys.ToStableKey( StaticHolder274.Invoke( UiDocument ), InstanceHolder274.Invoke( probe.Item2 ) ), probe.Item1 );
         }

         internal void AddIfMissing ( ValueTuple<string, Connector> entry )
         {
            // The first connector mapped to a face keeps the key, and later ones are dropped.
            if ( !Holder453.Invoke( ConnectorMap, entry.Item1 ) )
            {
               HolderLimaThree.Invoke( ConnectorMap, entry.Item1, entry.Item2 );
            }
         }
      }

      private sealed class FaceProbe
      {
         public ElementGeometry Finder;
         public bool UseDefaultTolerance;

         public FaceProbe ()
         {
         }

         /// <summary>
         /// Looks for a face at the connector's origin along the connector's direction. Without
         /// UseDefaultTolerance it passes the reset tolerance, and otherwise a stored tolerance.
         /// The found flag is returned with the face so that IsFaceMatch can test it.
         /// </summary>
         internal ValueTuple<Connector, Face, bool> ProbeConnector ( Connector connector )
         {
            ElementGeometry finder = Finder;
            XYZ origin = SelfHolder422.Invoke( connector );
            XYZ direction = Holder033.Invoke( Slot0202.Invoke( connector ) );
            bool useDefaultTolerance = UseDefaultTolerance;
            Face face;
            double? tolerance;
            if ( !UseDefaultTolerance )
            {
               double? resetTolerance = null;
               NullableDoubleResetter.ResetNullableDouble( ref resetTolerance );
               tolerance = resetTolerance;
            }
            else
            {
               tolerance = new double?( ResourceData.ReadDouble( 104624 ) );
            }

            bool found = finder.TryFindFace( origin, out face, direction, useDefaultTolerance, tolerance );
            return new ValueTuple<Connector, Face, bool>( connector, face, found );
         }
      }

      private sealed class PlaneProjection
      {
         public Plane Plane;
         public UV UvResult;

         public PlaneProjection ()
         {
         }

         /// <summary>
         /// Projects the connector origin onto Plane and compares the result with UvResult using
         /// SingletonHolder0515. UvResult must already hold the picked point.
         /// </summary>
         internal double ComputeUvDistance ( Connector connector )
         {
            UV projected = default;
            double distance = default;
            ImportWizard.Invoke( Plane, SelfHolder422.Invoke( connector ), ref projected, ref distance );
            return SingletonHolder0515.Invoke( UvResult, projected );
         }
      }

      private sealed class TransitionFilter
      {
         public Dictionary<string, Connector> ConnectorMap;
         public UIDocument UiDocument;

         public TransitionFilter ()
         {
         }

         /// <summary>
         /// Accepts a reference only when its stable key is in ConnectorMap. The pick position is
         /// ignored.
         /// </summary>
         internal bool MatchesConnectorReference ( Reference reference, XYZ position )
         {
            return Holder453.Invoke( ConnectorMap, ReferenceKeys.ToStableKey( StaticHolder274.Invoke( UiDocument ), reference ) );
         }
      }

      private sealed partial class SelectionContext
      {
         public UIDocument UiDocument;
         public HashSet<BuiltInCategory> CategoryFilter;
         public HashSet<ElementId> ExcludedIds;
         public FabricationTransitionConnector Owner;
         public Connector StartConnector;

         public SelectionContext ()
         {
         }

         /// <summary>
         /// Pick filter: the element must be in one of the configured categories, must not be
         /// excluded, and must not own the start connector.
         /// </summary>
         internal bool AllowReference ( Reference reference, XYZ position )
         {
            Element element = SelfHolder1243.Invoke( StaticHolder274.Invoke( UiDocument ), reference );
            // A reference whose element or category is null is rejected before any id test.
            if ( element == null || element.Category == null )
            {
               return false;
            }
            if ( ExcludedIds != null && ExcludedIds.Contains( element.Id ) )
            {
               return false;
            }
            // Excludes the element that owns the start connector.
            if ( StartConnector != null && StartConnector.Owner != null && StartConnector.Owner.Id == element.Id )
            {
               return false;
            }
            // A null CategoryFilter accepts every category. Otherwise the category id is cast to
            // BuiltInCategory and looked up.
            return CategoryFilter == null || CategoryFilter.Contains( (BuiltInCategory)element.Category.Id.IntegerValue );
         }
      }
   }
}
