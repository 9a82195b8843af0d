/*
 * Assigns a name through four overloads: a WinForms control's Name (Invoke and InvokeDirect do the
 * same), a ParameterData's ParameterName, and an AnnotationRecord's Name; the overload is chosen
 * from the first argument's compile-time type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using System.Windows.Forms;

namespace alleBex
{
    internal static class NameSetter
    {
        internal static void Invoke(Control control, string name) => control.Name = name;

        internal static void InvokeDirect(Control control, string name) => control.Name = name;

        internal static void Invoke(ParameterData data, string name) => data.ParameterName = name;

        internal static void Invoke(AnnotationRecord record, string name) => record.Name = name;
    }
}
