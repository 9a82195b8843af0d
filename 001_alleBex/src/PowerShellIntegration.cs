/*
 * Hosts a PowerShell session inside a Revit add-in and keeps its supporting state in statics. The
 * static constructor builds three settings once: an execution limit, an enable flag and a pair of
 * stopwatches. PowerShellInstance creates the session on first use, caches it in a shared store,
 * seeds it with variables and two scripts and runs them. The scripts are the active document's
 * entry from PowerShellParameters, which StoreDocumentConfiguration fills, followed by the
 * embedded PowerShellScript. The remaining helpers wire grid columns and tooltips, group
 * exceptions by title and message with element ids, show them in a dialog, and list type and name
 * pairs.
 */
using Autodesk.Revit.DB;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using alleBex.Core.Revit.Framework;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management.Automation;
using Document = Autodesk.Revit.DB.Document;
using Exception = System.Exception;
using GridView = DevExpress.XtraGrid.Views.Grid.GridView;

namespace alleBex
{
   internal static partial class PowerShellIntegration
   {
      internal const String SchemaGuid = "43BEB994-C2CF-4EB8-C45F-D5E36D036B93";

      /// <summary>
      /// Backing field for HelpLinkUrl; it stays null until a value is assigned.
      /// </summary>
      private static String helpLinkUrl;

      /// <summary>
      /// Assigned only in the static constructor and exposed unchanged through
      /// PowerShellExecutionLimit.
      /// </summary>
      private static readonly Setting <int> executionLimit;

      private static readonly Setting <bool?> enablePowerShellExecution;

      /// <summary>
      /// Cache for PowerShellScript; it is null until the first read loads the embedded resource,
      /// and is reused afterwards.
      /// </summary>
      private static String powerShellScript;

      /// <summary>
      /// Plain backing store for UserPromptValues; nothing in this class reads or writes it except
      /// that property.
      /// </summary>
      private static Object userPromptValues;

      /// <summary>
      /// Assigned only in the static constructor and exposed through PowerShellExecutionTime.
      /// </summary>
      private static readonly Setting <Tuple <Stopwatch , Stopwatch>> executionTime;

      /// <summary>
      /// Runs once, before any static member of the class is first used. Each setting gets a name
      /// read from string resources and two flags, each true when its resource integer is nonzero.
      /// The fifth argument is a default-value factory, or null for the enable flag, which
      /// therefore gets no factory.
      /// </summary>
      static PowerShellIntegration ( )
      {
         // The default factory reads the limit from resource data each time it is invoked, rather
         // than capturing a value now.
         executionLimit
            = new Setting <int> ( StringResource.ReadString ( 227311 )
                                , ResourceData.ReadInt32 ( 49872 ) != 0
                                , ResourceData.ReadInt32 ( 49876 ) != 0
                                , null
                                , ( ) => ResourceData.ReadInt32 ( 108408 )
                                );

         enablePowerShellExecution
            = new Setting <bool?> ( StringResource.ReadString ( 227384 )
                                  , ResourceData.ReadInt32 ( 49880 ) != 0
                                  , ResourceData.ReadInt32 ( 49884 ) != 0
                                  , null
                                  , null
                                  );

         // The default factory fills the tuple through two separate InstanceHolder633.Get calls,
         // one for each stopwatch slot.
         executionTime
            = new Setting <Tuple <Stopwatch , Stopwatch>> ( StringResource.ReadString ( 227457 )
                                                          , ResourceData.ReadInt32 ( 49888 ) != 0
                                                          , ResourceData.ReadInt32 ( 49892 ) != 0
                                                          , null
                                                          , ( ) => SingletonHolder0102.Get ( InstanceHolder633.Get ( )
                                                                                           , InstanceHolder633.Get ( )
                                                                                           )
                                                          );
      }

      internal static String HelpLinkUrl
      {
         get => helpLinkUrl;
         set => helpLinkUrl = value;
      }

      /// <summary>
      /// Each read calls OpenEmbeddedResource again; nothing here caches or disposes the returned
      /// stream, so disposal is left to the caller.
      /// </summary>
      internal static Stream EmbeddedResourceStream
         => ReflectionExtensions.OpenEmbeddedResource ( IconResourceNames.Get ( )
                                                      , StringResource.ReadString ( 225840 )
                                                      );

      internal static bool? PowerShellExecutionOverride
      {
         // Reads the value stored under a resource-named key and casts it with as, so a missing or
         // non-bool value comes back as null.
         get => Host070.Invoke ( SingletonHolder1003.Get ( )
                               , StringResource.ReadString ( 225881 )
                               ) as bool?;

         set
         {
            // Compared before the write below, because afterwards the getter returns the new value
            // and changed would always be false.
            bool changed = value != PowerShellExecutionOverride;

            SingletonHolder0843.Invoke ( SingletonHolder1003.Get ( )
                                       , StringResource.ReadString ( 225881 )
                                       , value
                                       );

            // Holder1045 is refreshed when the override changed, or when it has no value yet even
            // if the override is unchanged. A null override is then replaced by the answer to a
            // confirmation dialog whose text includes the product name. For example, if the
            // override stays null and Holder1045 already holds true, nothing is prompted. If
            // Holder1045 is null, the user is asked.
            if ( changed
                 || !Holder1045.Get ( ).Value.HasValue )
            {
               Holder1045.Get ( ).Value
                  = value
                    ?? Dialogs.Confirm ( Lahar.Get ( SharedHolder16.Get ( )
                                                   , Core.Revit.ProductInfo.API.ProductName
                                                   )
                                       , GildedGrove.Get ( )
                                       );
            }
         }
      }

      internal static Setting <int> PowerShellExecutionLimit => executionLimit;

      internal static Setting <bool?> EnablePowerShellExecution => enablePowerShellExecution;

      internal static String PowerShellScript
      {
         get
         {
            // Lazy load: the embedded resource is read only on the first call. Later calls return
            // the cached string, even if the resource would now read differently.
            if ( powerShellScript == null )
            {
               // The using block disposes the reader once the text is read, so only the resulting
               // string outlives the stream.
               using ( StreamReader reader
                       = SingletonHolder12213.Get ( ReflectionExtensions.OpenEmbeddedResource
                                                       ( IconResourceNames.Get ( )
                                                       , StringResource.ReadString ( 225954 )
                                                       )
                                                  ) )
               {
                  // The read text goes to SingletonHolder055.Get between two LineSeparatorProvider
                  // values, and that result is what gets cached.
                  powerShellScript
                     = SingletonHolder055.Get ( LineSeparatorProvider.Get ( )
                                              , FjordEngine.Invoke ( reader )
                                              , LineSeparatorProvider.Get ( )
                                              );
               }
            }

            return powerShellScript;
         }
      }

      /// <summary>
      /// Looked up through Setting.GetOrCreate on every access. Keys are document keys and values
      /// are script text; PowerShellInstance later reads the active document's entry.
      /// </summary>
      internal static Dictionary <String , String> PowerShellParameters
         => Setting <Dictionary <String , String>>.GetOrCreate ( StringResource.ReadString ( 226013 )
                                                               , ResourceData.ReadInt32 ( 49696 ) != 0
                                                               );

      /// <summary>
      /// Converts the configuration through CipherSuite.Invoke and ToDisplayScript, then hands it
      /// to EventBus.Invoke with the document's key. The entry under that key in
      /// PowerShellParameters is the script that PowerShellInstance adds ahead of the embedded one.
      /// </summary>
      internal static void StoreDocumentConfiguration ( this Document document
                                                      , PowerShellConfigurationData configuration
                                                      )
      {
         EventBus.Invoke ( PowerShellParameters
                         , RevitExtensions2.GetDocumentKey ( document )
                         , StringExtensions.ToDisplayScript ( CipherSuite.Invoke ( configuration )
                                                   , ResourceData.ReadInt32 ( 49700 ) != 0
                                                   )
                         );
      }

      internal static void ConfigureGridColumn ( this GridColumn column )
      {
         RepositoryItemButtonEdit buttonEdit
            = ButtonEditCaster2.AsButtonEdit ( column.ColumnEdit );

         // Only button-edit repositories get the text edit style; any other editor is left
         // unchanged, and the handlers below are still attached.
         if ( buttonEdit != null )
         {
            Mere.Invoke ( buttonEdit
                        , ( TextEditStyles ) ResourceData.ReadInt32 ( 49704 )
                        );
         }

         // The handler is registered on the column's whole view, so it fires for every column of
         // that view.
         SingletonHolder08810.Invoke
            ( ZephyrSlot.Invoke ( column )
            , ( sender , args ) =>
                 {
                    // Restricts the handler to events for this column whose text is not null or
                    // empty; events for all other cells are ignored.
                    if ( SlotHolder1112.Invoke ( args ) == column )
                    {
                       if ( !StringExtensions.IsNullOrEmpty ( Holder246.Invoke ( args ) ) )
                       {
                          Slot067.Invoke ( args , ServiceHolder81.Get ( ) );
                       }
                    }
                 }
            );

         ColumnView columnView = ZephyrSlot.Invoke ( column );

         // The tooltip hookup needs a GridView inside a ValidatableForm; for any other view or
         // owner the column gets the handler above but no tooltip.
         GridView gridView = GridViewCaster2.AsGridView ( columnView );

         if ( gridView != null )
         {
            alleBex.Core.Revit.ValidatableForm form
               = ValidatableFormAs.AsValidatableForm ( InstanceHolder07712.Invoke ( HolderTansy.Invoke ( gridView ) ) );

            if ( form != null )
            {
               Holder725.Invoke
                  ( form.DefaultToolTipController
                  , ( sender , args ) =>
                       {
                          GridHitInfo hitInfo
                             = Quaternion.Invoke ( gridView , InstanceHolder0345.Invoke ( args ) );

                          // The null check comes first, so the two calls after it never receive a
                          // null hit.
                          if ( hitInfo != null
                               && InstanceHolder09211.Invoke ( hitInfo )
                               && SharedInstanceHolder97.Invoke ( hitInfo ) == column )
                          {
                             // The object the grid view returns for the hit is cast to
                             // IPowerShellRunSettings. Rows of any other type fall through with no
                             // tooltip set.
                             IPowerShellRunSettings settings
                                = ModelGroupCaster.TryCast ( Holder0816.Invoke ( gridView
                                                                               , Slot0932.Invoke ( hitInfo )
                                                                               ) );

                             if ( settings != null )
                             {
                                Shader.Invoke ( args
                                              , SharedInstanceHolder126.Get ( settings
                                                                            , TooltipHost.Invoke ( settings )
                                                                            )
                                              );
                             }
                          }
                       }
                  );
            }
         }
      }

      /// <summary>
      /// Applied to both names in PowerShellInstance before they are registered as session
      /// variables.
      /// </summary>
      private static String ToVariableName ( this String variable )
         => SelfHolder0503.Invoke ( variable , StringResource.ReadString ( 226086 ) , "" );

      /// <summary>
      /// Returns the session cached in the shared store under a resource-named key. Only when that
      /// lookup yields no PowerShell object does it build, configure, store and run a new one.
      /// Later reads return the stored instance until the subscribed callback overwrites the slot.
      /// </summary>
      private static PowerShell PowerShellInstance
      {
         get
         {
            PowerShell powerShell
               = PowerShellCaster.TryCast ( Host070.Invoke ( SingletonHolder1003.Get ( )
                                                           , StringResource.ReadString ( 226089 )
                                                           ) );

            if ( powerShell == null )
            {
               // Resetting before starting makes both stopwatches measure from zero for this
               // creation instead of adding to earlier runs.
               ResetTimers ( Slot0922.Get ( ).Value );

               StartTimers ( Slot0922.Get ( ).Value );

               // Create a PowerShell instance.
               powerShell = SelfInstanceHolder24.Get ( Iris2.Get ( ) );

               // Set the execution policy
               SelfHolder162.Invoke ( Ledger2.Invoke ( ServiceHolder14.Invoke ( powerShell ) )
                                    , ( Microsoft.PowerShell.ExecutionPolicy ) ResourceData.ReadInt32 ( 49708 )
                                    );

               // Both variables are added to the session's state before the scripts run, so the
               // scripts can read them.
               SelfInstanceHolder14.Invoke ( Ledger2.Invoke ( ServiceHolder14.Invoke ( powerShell ) ).Variables
                                           , InstanceHolder0523.Get ( ToVariableName ( StringResource.ReadString ( 226162 ) )
                                                                    , SingletonHolder126.Get ( )
                                                                    , StringResource.ReadString ( 226201 )
                                                                    )
                                           );

               // The third argument is built from two resource strings around
               // ColorizerSettingsKey.Identifier.
               SelfInstanceHolder14.Invoke ( Ledger2.Invoke ( ServiceHolder14.Invoke ( powerShell ) ).Variables
                                           , InstanceHolder0523.Get ( ToVariableName ( StringResource.ReadString ( 226268 ) )
                                                                    , PowerShellInstanceFactory.Get ( )
                                                                    , SingletonHolder055.Get ( StringResource.ReadString ( 226297 )
                                                                                             , ColorizerSettingsKey.Identifier
                                                                                             , StringResource.ReadString ( 226338 )
                                                                                             )
                                                                    )
                                           );

               // Store the PowerShell instance.
               SingletonHolder0843.Invoke ( SingletonHolder1003.Get ( )
                                          , StringResource.ReadString ( 226089 )
                                          , powerShell
                                          );

               // The active document's stored script is added first, falling back to an empty
               // string when the document has no entry. The embedded PowerShellScript is added
               // after it.
               SentinelHolder031.Invoke ( powerShell )
                                .AddScript ( EnumerableExtensions.GetValueOrDefault <String , String> ( PowerShellParameters
                                                                                            , RevitExtensions2.GetDocumentKey ( ColorizerSettingsKey.ActiveDocument )
                                                                                            , ""
                                                                                            ) );

               SentinelHolder031.Invoke ( powerShell )
                                .AddScript ( PowerShellScript );

               // Runs both added scripts in this single call; the returned results are not used.
               powerShell.Invoke ( );

               // A subscription is added each time a new instance is created. The callback reads
               // the current instance again rather than capturing this one. It then stops it,
               // overwrites the stored slot with ObjectValueSlot.CachedObjectValue, logs the first
               // stopwatch's elapsed time and resets both timers.
               Holder0744.Get ( )
                         .Subscribe ( StringResource.ReadString ( 226355 )
                                   , ( ) =>
                                        {
                                           SingletonHolder0114.Get ( ObjectValueSlot.CachedObjectValue );

                                           PowerShell runningInstance = PowerShellInstance;

                                           // Stop the execution of the script
                                           runningInstance?.Stop ( );

                                           SingletonHolder0843.Invoke ( SingletonHolder1003.Get ( )
                                                                      , StringResource.ReadString ( 226089 )
                                                                      , ObjectValueSlot.CachedObjectValue
                                                                      );

                                           // The logger may be null; the null-conditional call
                                           // then skips logging, and the timers are still reset.
                                           Logger2 logger = StaticHolder91.Get ( );

                                           logger?.LogDebug ( Lahar.Get ( StringResource.ReadString ( 381278 )
                                                                        , SingletonHolder0655.Invoke ( SelfHolder15.Invoke ( Slot0922.Get ( ).Value ) )
                                                                        ) );

                                           ResetTimers ( Slot0922.Get ( ).Value );
                                        }
                                   );
            }

            return powerShell;
         }
      }

      internal static Object UserPromptValues
      {
         get => userPromptValues;
         set => userPromptValues = value;
      }

      internal static Setting <Tuple <Stopwatch , Stopwatch>> PowerShellExecutionTime => executionTime;

      /// <summary>
      /// Each timer helper applies one operation to both items of the pair, through SelfHolder15
      /// for the first and LagoonHollow for the second. PowerShellInstance calls reset and then
      /// start.
      /// </summary>
      private static void ResetTimers ( this Tuple <Stopwatch , Stopwatch> timers )
      {
         Onyx.Invoke ( SelfHolder15.Invoke ( timers ) );
         Onyx.Invoke ( LagoonHollow.Invoke ( timers ) );
      }

      private static void StartTimers ( this Tuple <Stopwatch , Stopwatch> timers )
      {
         ReverbFilter.Invoke ( SelfHolder15.Invoke ( timers ) );
         ReverbFilter.Invoke ( LagoonHollow.Invoke ( timers ) );
      }

      private static void StopTimers ( this Tuple <Stopwatch , Stopwatch> timers )
      {
         SingletonHolder292.Invoke ( SelfHolder15.Invoke ( timers ) );
         SingletonHolder292.Invoke ( LagoonHollow.Invoke ( timers ) );
      }

      internal static void UpdateLabelText ( this LabelControl label )
      {
         // The label text comes from a format string filled with one of two texts, picked by
         // comparing the enable flag with a resource boolean.
         String format = SingletonHolder0022.Get ( );

         bool? enabled = Holder1045.Get ( ).Value;

         bool expected = ResourceData.ReadInt32 ( 49832 ) != 0;

         // enabled is nullable, so a null never equals expected and picks the second text. For
         // example, with enabled null and expected true, null == true is false, so
         // SingletonHolder0587's text is used.
         StaticHolder502.Invoke ( label
                                , Lahar.Get ( format
                                            , enabled == expected
                                                 ? ServiceHolder362.Get ( )
                                                 : SingletonHolder0587.Get ( )
                                            )
                                );
      }

      /// <summary>
      /// Groups exceptions in two levels: title, then message, then a set of element ids. Each
      /// level is looked up with a ref out-value and is created and added when missing. Because the
      /// innermost level is a HashSet, recording the same source id twice under one title and
      /// message keeps it once. Every call also logs the exception, duplicates included.
      /// </summary>
      internal static void RecordException ( this Exception ex
                                           , Dictionary <String , Dictionary <String , HashSet <ElementId>>>
                                                exceptionDictionary
                                           , String exTitle
                                           , ElementId sourceId
                                           )
      {
         Dictionary <String , HashSet <ElementId>> cachedElementId = null;

         if ( !SelfHolder008.Invoke ( exceptionDictionary
                                    , exTitle
                                    , ref cachedElementId
                                    ) )
         {
            cachedElementId = Holder0096.Get ( );

            ServiceHolder1242.Invoke ( exceptionDictionary
                                     , exTitle
                                     , cachedElementId
                                     );
         }

         String exMessage = InstanceHolder063.Invoke ( ex );

         // Parse exceptions get a prefix and separator in front of their message. They therefore
         // group under a different key from another exception with the same text.
         if ( ParseExceptionCaster.AsParseException ( ex ) != null )
         {
            exMessage
               = SingletonHolder055.Get ( ParseErrorPrefix.Get ( )
                                        , StringResource.ReadString ( 1973 )
                                        , exMessage
                                        );
         }

         HashSet <ElementId> elementIdSet = null;

         if ( !InstanceHolder0569.Invoke ( cachedElementId , exMessage , ref elementIdSet ) )
         {
            elementIdSet = InstanceHolder139.Get ( );

            InstanceHolder05013.Invoke ( cachedElementId , exMessage , elementIdSet );
         }

         elementIdSet.Add ( sourceId );

         StaticHolder91.Get ( )?.LogError ( ex );
      }

      internal static void WriteLogEntry ( this KeyValuePair <String , Dictionary <String , HashSet <ElementId>>> entry
                                         , String title
                                         , String caption
                                         )
      {
         // Each key of the messages dictionary becomes one line, built from the message, a format
         // string, a capped list of ids and an optional remainder suffix.
         Dictionary <String , HashSet <ElementId>> messages = InstanceHolder0509.Get ( ref entry );

         // Select is lazy; the lines are built only when they are joined for the message below.
         IEnumerable <String> lines
            = messages.Select ( pair =>
                                   {
                                      String key = InstanceHolder08612.Get ( ref pair );

                                      String format = StringResource.ReadString ( 381369 );

                                      String elementIds
                                         = StringExtensions2.JoinWith <ElementId> ( Kiln3.Get ( ref pair ).Take ( ResourceData.ReadInt32 ( 108396 ) )
                                                                              , StringResource.ReadString ( 1354 )
                                                                              );

                                      // Three separate resource values are used here: the take
                                      // count, the threshold and the amount subtracted. For
                                      // example, if all three were 5 and a message had 8 ids, five
                                      // ids are joined and the suffix is formatted with 8 − 5 = 3.
                                      // With 5 or fewer ids the suffix is empty.
                                      String moreIds
                                         = SharedHolder1112.Invoke ( Kiln3.Get ( ref pair ) ) <= ResourceData.ReadInt32 ( 108400 )
                                              ? ""
                                              : Lahar.Get ( StringResource.ReadString ( 381378 )
                                                          , SharedHolder1112.Invoke ( Kiln3.Get ( ref pair ) )
                                                            - ResourceData.ReadInt32 ( 108404 )
                                                          );

                                      return SharedHolder05.Get ( key , format , elementIds , moreIds );
                                   } );

         // The message is assembled in order: the title, a separator, the formatted caption,
         // another separator, and then all message lines joined by that separator.
         String message
            = InstanceHolder06411.Get ( new[]
                                        {
                                           title
                                         , StringResource.ReadString ( 1973 )
                                         , Lahar.Get ( CaptionFormat.Get ( ) , caption )
                                         , StringResource.ReadString ( 1349 )
                                         , InstanceHolder236.Invoke ( StringExtensions2.JoinWith ( lines , StringResource.ReadString ( 1349 ) ) )
                                        } );

         // Shown with a null owner and null for two optional arguments. The flag and the icon come
         // from resource data.
         MessageDialogs.ShowSuppressibleMessage ( null
                                                , title
                                                , message
                                                , caption
                                                , null
                                                , null
                                                , ResourceData.ReadInt32 ( 49860 ) != 0
                                                , ( MessageDialogs.DialogIcon ) ResourceData.ReadInt32 ( 49864 )
                                                );
      }

      /// <summary>
      /// Lazy iterator: each name from the settings yields a pair with that name and a Type
      /// resolved from a type handle inside the loop.
      /// </summary>
      internal static IEnumerable <( Type Type , String Name )> GetTypeNames ( this IPowerShellRunSettings settings )
      {
         foreach ( String name in CaretBlinker.Invoke ( settings ) )
         {
            yield return ( TypeResolver.Get ( TableInfoTypeHandleProvider.GetTypeHandle ( ) ) , name );
         }
      }

      /// <summary>
      /// Flattens every item's pairs; Distinct compares the value tuples by both Type and Name, so
      /// a pair repeated across items appears once.
      /// </summary>
      internal static IEnumerable <( Type Type , String Name )> GetTypeNames ( this IEnumerable <IPowerShellRunSettings> settings )
         => settings.SelectMany ( item => GetTypeNames ( item ) )
                    .Distinct ( );

      /// <summary>
      /// Holds the fixed names the session scripts use, plus the separate AbortToken.
      /// </summary>
      internal struct ReservedVariables
      {
         public const String AbortToken = "^abort^";

         /// <summary>
         ///    Token for the alleBexRevitVersion
         /// </summary>
         public const String RevitVersionVariable = "$alleBexRevitVersion";

         /// <summary>
         ///    Token for the alleBexVersion
         /// </summary>
         public const String VersionVariable = "$alleBexVersion";

         /// <summary>
         ///    Token for the alleBexActiveView
         /// </summary>
         public const String ActiveViewVariable = "$alleBexActiveView";

         /// <summary>
         ///    Token for the alleBexConnectedElements
         /// </summary>
         public const String ConnectedElementsVariable = "$alleBexConnectedElements";

         /// <summary>
         ///    Token for the alleBexContainedElements
         /// </summary>
         public const String ContainedElementsVariable = "$alleBexContainedElements";

         /// <summary>
         ///    Token for the alleBexElement
         /// </summary>
         public const String ElementVariable = "$alleBexElement";

         /// <summary>
         ///    Token for the alleBexFromParameter
         /// </summary>
         public const String FromParameterVariable = "$alleBexFromParameter";

         /// <summary>
         ///    Token for the alleBexLinkedModels
         /// </summary>
         public const String LinkedModelsVariable = "$alleBexLinkedModels";

         /// <summary>
         ///    Token for the alleBexNestedElements
         /// </summary>
         public const String NestedElementsVariable = "$alleBexNestedElements";

         /// <summary>
         ///    Token for the alleBexRunElements
         /// </summary>
         public const String RunElementsVariable = "$alleBexRunElements";

         /// <summary>
         /// Declared alongside the other variable names but without a summary.
         /// </summary>
         public const String GetPromptValuesVariable = "$alleBexGetPromptValues";

         /// <summary>
         /// Each character is kept when Grove.Get accepts it and otherwise replaced by one
         /// resource-defined character. The characters are joined with no separator and passed with
         /// a resource string to Canyon3.Get. A null name throws from Enumerable.Select before
         /// anything is built.
         /// </summary>
         public static String SanitizeName ( String name )
            => Canyon3.Get ( StringResource.ReadString ( 381253 )
                           , StringExtensions2.JoinWith ( name.Select ( value => Grove.Get ( value )
                                                                                ? value
                                                                                : ( char ) ResourceData.ReadInt32 ( 123504 )
                                                                  )
                                                    , ""
                                                    )
                           );
      }
   }
}
