/*
 * Writes the given value into a ParallelMepPicker's MainSelectionIsEmpty flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class Holder0024
    {
        internal static void SetMainSelectionIsEmpty(ParallelMepPicker picker, bool isEmpty) => picker.MainSelectionIsEmpty = isEmpty;
    }
}
