/*
 * Serializable name and enabled flag for one managed parameter, with a change tracker exposed
 * through IStatusProvider. The tracker field is NonSerialized, so it is created in the constructor
 * and never persisted.
 */
using alleBex.Core.Revit.Framework;
using alleBex.Core.Revit.UI;
using System;
using System.ComponentModel;

namespace alleBex.Mechanical.Revit.PropertiesPanel
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    [Serializable]
    public class ManagedParameterInfo : IStatusProvider
    {
        [NonSerialized]
        private readonly ChangeTracker _statusInfo;

        public string Name { get; set; }

        public bool Enabled { get; set; }

        public ChangeTracker StatusInfo => _statusInfo;

        public ManagedParameterInfo()
        {
            _statusInfo = new ChangeTracker(false, StringFuncCache.Cache);
        }
    }
}
