/*
 * Computes a return code and a result flag for a family instance by scanning an index range for a
 * FamilyInstanceHelper.AlwaysOn match and reading a boolean parameter on the first match. Every
 * numeric bound and result comes from DimensionTable.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;


namespace alleBex
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed class FamilyParameterChecker : ExecuteInsideTransaction
    {
        public FamilyParameterChecker()
        {
        }

        public override string DisplayName => ResourceStrings.Get(264626);

        protected override bool TryGetParameterState(FamilyInstance familyInstance, out int returnCode)
        {
            returnCode = DimensionTable.GetValue(54136);
            for (int i = DimensionTable.GetValue(54140); i <= DimensionTable.GetValue(54168); i += DimensionTable.GetValue(54164))
            {
                if (FamilyInstanceHelper.AlwaysOn(familyInstance, i))
                {
                    // The parameter read receives a table-derived default and scope. Its true or
                    // false becomes 1 or 0, is compared unsigned with a table value, and adds 1 or
                    // 0 to the base code.
                    returnCode = DimensionTable.GetValue(54144) + ((uint)(RevitExtensions2.GetParameterValueOrDefault<bool>(familyInstance, ResourceStrings.Get(182204), DimensionTable.GetValue(54148) != 0, (Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope)(byte)DimensionTable.GetValue(54152)) ? 1 : 0) > (uint)DimensionTable.GetValue(54156) ? 1 : 0);
                    return DimensionTable.GetValue(54160) != 0;
                }
            }
            return DimensionTable.GetValue(54172) != 0;
        }
    }
}
