/*
 * Returns the static Logger of ApplicationBase. The five methods and the Current property all read
 * that same property. Despite its name, Create makes no new logger and also returns
 * ApplicationBase.Logger.
 */
namespace alleBex
{
    internal static class StaticHolder91
    {
        internal static Logger2 Invoke() => alleBex.Core.Revit.Framework.ApplicationBase.Logger;

        internal static Logger2 Call() => alleBex.Core.Revit.Framework.ApplicationBase.Logger;

        internal static Logger2 Get() => alleBex.Core.Revit.Framework.ApplicationBase.Logger;

        internal static Logger2 Create() => alleBex.Core.Revit.Framework.ApplicationBase.Logger;

        internal static Logger2 GetLogger() => alleBex.Core.Revit.Framework.ApplicationBase.Logger;

        internal static Logger2 Current => alleBex.Core.Revit.Framework.ApplicationBase.Logger;
    }
}
