/*
 * Exposes two internal static properties on the partial API class: a read-write timestamp string
 * and a read-only Setting wrapping a function that maps a Document and a string to a string.
 */
using System;
using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Integration
{
    public static partial class API
    {

        #region Auto Rev
        /// <summary>
        /// The time the data profile collection last started, as formatted text.
        /// </summary>
        internal static string ExecutionTimestamp
        {
            get
            {
                return executionTimestampValue;
            }
            set
            {
                // Stores the text as given, with no format check.
                executionTimestampValue = value;
            }
        }


        /// <summary>
        /// No setter here, so callers can read the Setting but cannot swap it through this
        /// property.
        /// </summary>
        internal static Setting<Func<Document, string, string>> ResolveFabAncillaryDescription
        {
            get
            {
                return fabAncillaryDescriptionResolver;
            }
        }

        #endregion
    }
}
