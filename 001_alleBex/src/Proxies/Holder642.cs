/*
 * Both methods switch the element to the given type through Element.ChangeTypeId. This changes the
 * model, so it needs an open Revit transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder642
    {
        internal static void Call(Element element, ElementId typeId) => element.ChangeTypeId(typeId);

        internal static void Invoke(Element element, ElementId typeId) => element.ChangeTypeId(typeId);
    }
}
