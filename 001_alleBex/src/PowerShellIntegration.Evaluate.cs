using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Management.Automation;
using Autodesk.Revit.DB;

namespace alleBex
{
   internal static partial class PowerShellIntegration
   {
      /// <summary>
      /// Gives the value a rule or field writes for one element. Without a script it is the source
      /// value itself: the given value, else the text of the source parameter. With a script, the
      /// script runs in the shared session with the element, the source value and the active view
      /// (when the settings ask for it) set as the reserved variables, and its last output is the
      /// value. A script whose output is the abort token asks for the element to be skipped:
      /// <paramref name="skipped" /> is then true and the result null.
      /// </summary>
      internal static object EvaluateValue ( this IPowerShellRunSettings settings
                                           , Element element
                                           , StorageType storageType
                                           , out bool skipped
                                           , bool logResult
                                           , string sourceParameterName
                                           , object sourceValue
                                           , bool throwOnScriptErrors
                                           )
      {
         skipped = false;

         // The source value given by the caller wins over the parameter's own text.
         if ( sourceValue == null
              && !string.IsNullOrEmpty ( sourceParameterName )
              && element != null )
         {
            sourceValue = RevitExtensions2.GetParameterText ( element , sourceParameterName );
         }

         if ( settings == null
              || string.IsNullOrEmpty ( settings.PowerShellScript ) )
         {
            return ConvertResult ( sourceValue , storageType );
         }

         // Scripts run only once the user has allowed them; the decision is kept in the setting
         // the notice label reports.
         if ( EnablePowerShellExecution.Value != true )
         {
            throw new InvalidOperationException ( PowerShellResources.ExecutionNotAllowed );
         }

         PowerShell powerShell = PowerShellInstance;

         powerShell.Commands.Clear ( );

         SetVariable ( powerShell , ReservedVariables.ElementVariable , element );
         SetVariable ( powerShell , ReservedVariables.FromParameterVariable , sourceValue );
         SetVariable ( powerShell
                     , ReservedVariables.ActiveViewVariable
                     , settings.PowerShellActiveView ? ColorizerSettingsKey.ActiveDocument?.ActiveView : null
                     );

         Tuple <System.Diagnostics.Stopwatch , System.Diagnostics.Stopwatch> timers = PowerShellExecutionTime.Value;

         Collection <PSObject> results;

         StartTimers ( timers );

         try
         {
            results = powerShell.AddScript ( settings.PowerShellScript ).Invoke ( );
         }
         finally
         {
            StopTimers ( timers );
         }

         if ( throwOnScriptErrors
              && powerShell.Streams.Error.Count > 0 )
         {
            ErrorRecord error = powerShell.Streams.Error [ 0 ];

            powerShell.Streams.Error.Clear ( );

            throw error.Exception ?? new RuntimeException ( error.ToString ( ) );
         }

         object result = results?.LastOrDefault ( item => item != null )?.BaseObject;

         if ( logResult )
         {
            StaticHolder91.Get ( )?.LogDebug ( Convert.ToString ( result ) );
         }

         if ( result is string text
              && text == ReservedVariables.AbortToken )
         {
            skipped = true;

            return null;
         }

         return ConvertResult ( result , storageType );
      }

      /// <summary>
      /// Variables are set without the leading '$' of their token.
      /// </summary>
      private static void SetVariable ( PowerShell powerShell , String token , Object value )
         => powerShell.Runspace.SessionStateProxy.SetVariable ( token.TrimStart ( '$' ) , value );

      /// <summary>
      /// Text parameters get the value's text; the other storage types keep the value as it is, so
      /// the parameter writer converts it.
      /// </summary>
      private static object ConvertResult ( object value , StorageType storageType )
         => storageType == StorageType.String && value != null && !( value is string )
               ? value.ToString ( )
               : value;
   }
}
