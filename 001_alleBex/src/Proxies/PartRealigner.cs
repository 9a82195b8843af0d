/*
 * Moves a fabrication part in its own document by the offset vector, a relative shift, not a move
 * to a point; this needs an open transaction.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace alleBex
{
    internal static class PartRealigner
    {
        internal static void Realign(FabricationPart part, XYZ offset) => ElementTransformUtils.MoveElement(part.Document, part.Id, offset);
    }
}
