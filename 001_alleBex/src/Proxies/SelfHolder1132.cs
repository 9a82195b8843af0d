/*
 * Stores a function that maps a SystemFamilyConfigurationForm to an XtraTabPage array in the
 * static GetSystemTypeApplicableTabs member of ConfigureSystemFamilyCommand.
 */
using System;
using DevExpress.XtraTab;
using alleBex.Core.Revit.SystemFamilies.Forms;

namespace alleBex
{
    internal static class SelfHolder1132
    {
        internal static void Invoke(Func<SystemFamilyConfigurationForm, XtraTabPage[]> value) => ConfigureSystemFamilyCommand.GetSystemTypeApplicableTabs = value;
    }
}
