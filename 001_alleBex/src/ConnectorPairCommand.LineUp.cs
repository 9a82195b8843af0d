using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace alleBex
{
    sealed partial class ConnectorPairCommand
    {
        /// <summary>
        /// Lines the target connector up with the reference connector: the target's element,
        /// which must be one of the picked elements, moves along the reference connector's
        /// direction until the target connector lies in the reference connector's plane (the
        /// plane through its origin, square to its direction). Each line-up is a transaction of
        /// its own, so every target is undone as its own step.
        /// </summary>
        private void LineUpConnectors(Document document, HashSet<ElementId> elementIds, Connector referenceConnector, Connector targetConnector)
        {
            Element owner = targetConnector?.Owner;
            if (referenceConnector == null || owner == null || elementIds == null || !elementIds.Contains(owner.Id))
            {
                return;
            }

            XYZ normal = referenceConnector.CoordinateSystem.BasisZ.Normalize();
            double distance = normal.DotProduct(referenceConnector.Origin.Subtract(targetConnector.Origin));
            if (Math.Abs(distance) < 1e-9)
            {
                return;
            }

            using (Transaction transaction = new Transaction(document, CommandName))
            {
                transaction.Start();
                ElementTransformUtils.MoveElement(document, owner.Id, normal.Multiply(distance));
                transaction.Commit();
            }
        }
    }
}
