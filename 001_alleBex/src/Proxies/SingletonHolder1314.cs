/*
 * Returns the ElementId of a Revit element or parameter through eleven overloads, and every one of
 * them reads the Id property. Invoke, Call and Get accept either type, while Apply, GetId,
 * GetPartId, Read and Describe accept only elements. A null argument throws
 * NullReferenceException. For a parameter, the id is that of its definition, which is negative for
 * built-in parameters.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class SingletonHolder1314
    {
        internal static ElementId Invoke(Element element) => element.Id;

        internal static ElementId Invoke(Parameter parameter) => parameter.Id;

        internal static ElementId Call(Element element) => element.Id;

        internal static ElementId Call(Parameter parameter) => parameter.Id;

        internal static ElementId Apply(Element element) => element.Id;

        internal static ElementId Get(Element element) => element.Id;

        internal static ElementId Get(Parameter parameter) => parameter.Id;

        internal static ElementId GetId(Element element) => element.Id;

        internal static ElementId GetPartId(Element element) => element.Id;

        internal static ElementId Read(Element element) => element.Id;

        internal static ElementId Describe(Element element) => element.Id;
    }
}
