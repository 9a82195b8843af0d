/*
 * Generic base for configuration data that holds an array of per-parameter entries, which starts
 * empty rather than null. Subclasses implement GetParameterPairs to expose those entries as string
 * pairs.
 */
using System;
using System.ComponentModel;

using alleBex.Core.Revit.Framework;

namespace alleBex.Core.Revit.Settings;

[EditorBrowsable(EditorBrowsableState.Never)]
public abstract class ProjectParametersConfigurationDataBase<TParameterData> : ConfigurationDataBase
{
    private TParameterData[] parameterData = Array.Empty<TParameterData>();

    protected ProjectParametersConfigurationDataBase()
    {
    }

    public TParameterData[] ParameterData
    {
      get => this.parameterData;
      set => this.parameterData = value;
    }

    internal abstract ValueTuple<string, string>[] GetParameterPairs();
}
