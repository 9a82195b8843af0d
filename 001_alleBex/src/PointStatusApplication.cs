/*
 * Watches Revit layout point elements and keeps a status parameter in step as they change. At
 * startup it combines three element filters into one AND filter: a family instance type, a
 * built-in category and a parameter rule naming the layout point family. It registers an updater
 * with two triggers on that filter, then subscribes OnUpdaterExecuted to an Executed event. For
 * each changed element, the handler decides whether the element was newly added. An instance that
 * has a host gets a parameter transferred to the host; any other element has a parameter set on
 * itself. Failures are collected and shown once in a suppressible dialog.
 */
#region Namespaces
using System;
using System.Linq;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using ParameterScope = Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope;
#endregion

namespace alleBex {
    internal class PointStatusApplication : IAppLifecycle {
        #region Static fields

        internal static ExecutionFailureUpdater PointStatusUpdater { get; set; }

        #endregion

        #region Lifecycle

        public virtual bool OnStartup( UIControlledApplication application ) {
            // Both the array size and the slot indexes are read from resource data, so each of the
            // three assignments below must land in a distinct slot inside the array.
            ElementFilter[] filters = ElementFilterArrayFactory.CreateArray( ResourceData.ReadInt32( 16736 ) );
            filters[ ResourceData.ReadInt32( 16740 ) ] = InstanceHolder1116.Invoke(
                TypeResolver.Invoke( FamilyInstanceTypeHandle.GetTypeHandle() ) );
            filters[ ResourceData.ReadInt32( 16744 ) ] = InstanceHolder12511.Invoke(
                (BuiltInCategory)ResourceData.ReadInt32( 16748 ) );
            filters[ ResourceData.ReadInt32( 16752 ) ] = SharedHolder76.Invoke(
                RevitExtensions2.CreateParameterFilterRule(
                    InstanceHolder1053.Invoke( (BuiltInParameter)ResourceData.ReadInt32( 16756 ) ),
                    (RevitExtensions2.FilterOperator)ResourceData.ReadInt32( 16760 ),
                    LayoutPointHelper.LayoutPointFamilyName ) );

            // Both updater triggers share this single combined filter, so an element must pass
            // every filter to fire either trigger.
            LogicalAndFilter filter = Walnut2.Invoke( filters );

            StaticHolder047.Invoke( new UpdaterBuilder()
                .WithAdditionalInformation( MessageFrame.Invoke() )
                .WithName( MessageFormatter.Invoke( FernOrbitHolder.Invoke(), StringResource.ReadString( 87745 ),
                    LayoutPointHelper.LayoutPointFamilyName ) )
                .WithUpdaterId( StringResource.ReadString( 87784 ) )
                .WithTrigger( new UpdaterTrigger( filter, InstanceHolder11118.Invoke() ) )
                .WithTrigger( new UpdaterTrigger( filter, SingletonHolder18.Invoke() ) )
                .WithChangePriority( (ChangePriority)ResourceData.ReadInt32( 16764 ) )
                .Build() );

            // The handler is attached only after the updater is built and registered.
            SlotHolder127.Invoke().Executed += OnUpdaterExecuted;

            return ResourceData.ReadInt32( 16768 ) != 0;
        }

        public void OnShutdown( UIControlledApplication application ) { }

        static void OnUpdaterExecuted( object sender, UpdaterData data ) {
            // Added ids go into a set so the membership test for each changed element is a hash
            // lookup.
            HashSet<ElementId> addedIds = EnumerableExtensions.ToHashSet<ElementId>( Holder1323.Call( data ) );
            // A set is used so that identical error messages from several elements are reported
            // only once.
            HashSet<string> errors = StaticHolder1093.Invoke();

            foreach ( Element element in RevitExtensions2.GetChangedElements<Element>( data ) ) {
                bool isAdded = HostSetContains.Call( addedIds, SingletonHolder1314.Call( element ) );
                // Added elements get one status text and PointDescriptionName as the value; all
                // other changed elements get another text and PointDateName.
                string status = isAdded
                    ? StringResource.ReadString( 87857 )
                    : StringResource.ReadString( 5968 );
                string value = isAdded
                    ? LayoutPointHelper.LookupNames.PointDescriptionName
                    : LayoutPointHelper.LookupNames.PointDateName;
                // The host branch ORs its result into this starting value, while the non-host
                // branch replaces it with the SetValue result.
                bool updated = ResourceData.ReadInt32( 16772 ) != 0;

                FamilyInstance instance = FamilyInstanceCaster2.AsFamilyInstance( element );
                FamilyInstance host = instance != null
                    ? FamilyInstanceCaster2.AsFamilyInstance( Opal2.Call( instance ) )
                    : null;

                // Only a family instance whose related element also casts to a family instance is
                // treated as hosted.
                if ( host != null ) {
                    try {
                        StaticHolder91.Invoke().LogInfo( NameQuoter.Invoke( StringResource.ReadString( 87868 ),
                            status, RevitExtensions2.GetDisplayName( host ), SingletonHolder1314.Call( element ) ) );
                        // The predicate handed to TransferParameter differs by case: the cached
                        // filter for added elements, ParameterMatchesValue for the others.
                        updated |= LayoutPointHelper.TransferParameter( instance, host,
                            StringResource.ReadString( 87959 ), value,
                            isAdded ? ParameterFilterSlot.CachedParameterFilter : ParameterMatchesValue );
                    } catch ( Exception ex ) {
                        // The exception is turned into text and recorded, so one failing element
                        // does not stop the remaining elements from being processed.
                        Calendar2.Call( errors, InstanceHolder063.Call( ex ) );
                    }
                } else {
                    StaticHolder91.Invoke().LogInfo( NameQuoter.Invoke( StringResource.ReadString( 88026 ),
                        status, RevitExtensions2.GetDisplayName( element ), SingletonHolder1314.Call( element ) ) );

                    string parameterName = StringResource.ReadString( 87745 );
                    FabricationPart part = FabricationPartCaster2.TryCast( element );
                    if ( part != null ) {
                        // A fabrication part for which this call yields null is logged and
                        // skipped, which also skips the update log for it.
                        if ( StaticHolder114.Call( part ) == null ) {
                            StaticHolder91.Invoke().LogInfo( StringResource.ReadString( 88057 ) );
                            continue;
                        }

                        parameterName = StringResource.ReadString( 87745 );
                    }

                    Parameter parameter;
                    // If the parameter is not found in the given scope, nothing is written and
                    // updated keeps its starting value.
                    if ( RevitExtensions2.TryGetParameter( element, parameterName, out parameter,
                        (ParameterScope)(byte)ResourceData.ReadInt32( 16776 ) ) ) {
                        // Added elements are always written; other elements are written only when
                        // ParameterMatchesValue accepts their current value.
                        if ( isAdded || ParameterMatchesValue( parameter ) ) {
                            updated = RevitExtensions2.SetValue( parameter, value,
                                ResourceData.ReadInt32( 16780 ) != 0 );
                        }
                    }
                }

                if ( updated ) {
                    StaticHolder91.Invoke().LogInfo( Canyon3.Invoke( StringResource.ReadString( 88116 ), value ) );
                }
            }

            // The dialog is raised once after the loop, listing every distinct error joined by a
            // separator string.
            if ( errors.Any() ) {
                MessageDialogs.ShowSuppressibleMessage( null, new PointManagerCommand().CommandName,
                    SingletonHolder055.Invoke( SelfHolder1025.Invoke(), StringResource.ReadString( 1349 ),
                        SequenceIterators.JoinText( errors, StringResource.ReadString( 1973 ) ) ),
                    SelfHolder12.Invoke(), null, null, ResourceData.ReadInt32( 16784 ) != 0,
                    (MessageDialogs.DialogIcon)ResourceData.ReadInt32( 16788 ) );
            }
        }

        /// <summary>
        /// Converts the parameter's value to a string and returns the result of passing it,
        /// together with PointStatusName, to SingletonHolder0136.
        /// </summary>
        internal static bool ParameterMatchesValue( Parameter parameter ) =>
            SingletonHolder0136.Invoke( RevitExtensions2.ConvertTo<string>( parameter ),
                LayoutPointHelper.LookupNames.PointStatusName );

        #endregion
    }
}
