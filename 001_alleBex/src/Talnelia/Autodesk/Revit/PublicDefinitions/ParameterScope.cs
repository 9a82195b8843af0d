using System;

namespace Talnelia.Autodesk.Revit.PublicDefinitions
{
    /// <summary>
    /// Where a parameter is looked for and which kinds count. Instance and Type pick the element
    /// searched (an instance value wins over the type value); Project and Shared pick the kinds of
    /// parameter a collection keeps; ReadOnly marks parameters that are only read. The callers
    /// cast stored bytes to it and test single flags with HasFlag.
    /// </summary>
    [Flags]
    public enum ParameterScope : byte
    {
        None = 0,
        Instance = 1,
        Type = 2,
        Project = 4,
        Shared = 8,
        ReadOnly = 16,
        InstanceOrType = Instance | Type,
        TypeOrInstance = Instance | Type,
        Any = Instance | Type,
        AnyOne = Instance | Type,
        InternalScope = Instance | Type,
        DatabaseStandard = Instance | Type,
        All = Instance | Type | Project | Shared | ReadOnly,
    }
}
