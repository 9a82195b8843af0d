/*
 * A Revit command with manual transaction and regeneration that reuses ParameterCommandBase and
 * only picks its axis from a stored integer.
 */
using Autodesk.Revit.Attributes;

namespace alleBex
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed class ConnectorRouteCommandA : ParameterCommandBase
    {
        protected override ParameterCommandBase.Axis TargetAxis => (ParameterCommandBase.Axis)ResourceData.ReadInt32(1980);
    }
}
