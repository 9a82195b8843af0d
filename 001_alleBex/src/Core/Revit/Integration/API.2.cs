using System;
using Autodesk.Revit.DB;

namespace alleBex.Core.Revit.Integration
{
    public static partial class API
    {

        #region Auto Rev
        /// <summary>
        /// Private to this class; only code inside API can read or set it.
        /// </summary>
        private static string ExecutionTimestamp
        {
            get
            {
                return executionTimestampValue;
            }
            set
            {
                executionTimestampValue = value;
            }
        }


        /// <summary>
        /// Exposes the stored Setting object itself, so callers change the resolver through that
        /// object rather than replacing the property.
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
