/*
 * Returns the result of the static GlobalUserSettingsDataBase.Get(). Each call goes through that
 * method again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using alleBex.Core.Revit;

namespace alleBex
{
    internal static class SettingsInstanceGetter
    {
        internal static GlobalUserSettingsDataBase InvokeDirect() => GlobalUserSettingsDataBase.Get();
    }
}
