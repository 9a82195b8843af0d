using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace alleBex.Core.Revit.SelectionFilter
{
    internal sealed partial class SelectionFilterDockPane
    {
        /// <summary>
        /// Each action is shown by its name, words apart ("IsolateTemporary" as "Isolate
        /// Temporary"); a filter without a fixed action starts with Select, as Unknown means.
        /// </summary>
        static SelectionFilterDockPane()
        {
            SelectionFilterActionText = Enum.GetValues(typeof(SelectionFilterAction))
                .Cast<SelectionFilterAction>()
                .ToDictionary(action => action, action => Regex.Replace(action.ToString(), "(?<=[a-z])(?=[A-Z])", " "));
            LastUsedNonDefaultAction = SelectionFilterAction.Select;
        }
    }
}
