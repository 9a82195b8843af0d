/*
 * Both methods run the supplied function on document and return the SelectionConfigurationDataBase
 * it produces. They are interchangeable.
 */
using System;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Settings;

namespace alleBex
{
    internal static class SharedHolder21
    {
        /// <summary>
        /// A null getConfiguration delegate throws NullReferenceException when invoked.
        /// </summary>
        internal static SelectionConfigurationDataBase Invoke(Func<Document, SelectionConfigurationDataBase> getConfiguration, Document document) => getConfiguration(document);

        internal static SelectionConfigurationDataBase Call(Func<Document, SelectionConfigurationDataBase> getConfiguration, Document document) => getConfiguration(document);
    }
}
