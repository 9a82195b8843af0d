/*
 * A serializable status definition that adds no members of its own.
 */
using System;
using alleBex.Core.Revit.UI;
namespace alleBex.Mechanical.Revit.Spooling
{
    [Serializable]
    public class SpoolStatus : StatusDefinition
    {
        public SpoolStatus() : base()
        {
        }
    }
}
