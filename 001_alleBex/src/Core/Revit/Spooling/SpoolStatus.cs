/*
 * Declares a serializable spool status type that adds nothing to StatusDefinition and is hidden
 * from editor browsing.
 */
using System;
using System.ComponentModel;
using alleBex.Core.Revit.UI;

namespace alleBex.Core.Revit.Spooling
{
    [Serializable]
    [EditorBrowsable(EditorBrowsableState.Never)]
    public class SpoolStatus : StatusDefinition
    {
        public SpoolStatus()
        {
        }
    }
}
