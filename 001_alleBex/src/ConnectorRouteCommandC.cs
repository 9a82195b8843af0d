/*
 * A third ParameterCommandBase command whose only own behaviour is reading its target axis from a
 * separate stored integer.
 */
using Autodesk.Revit.Attributes;

namespace alleBex
{
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    internal sealed class ConnectorRouteCommandC : ParameterCommandBase
    {
        protected override ParameterCommandBase.Axis TargetAxis => (ParameterCommandBase.Axis)ResourceData.ReadInt32(1988);
    }
}
