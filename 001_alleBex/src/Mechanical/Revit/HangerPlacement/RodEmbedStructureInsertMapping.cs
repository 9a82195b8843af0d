/*
 * Serializable entry linking a rod size to a rod-embed data name, used in
 * RodEmbedConfigurationData's mapping array.
 */
using System;
using System.ComponentModel;

namespace alleBex.Mechanical.Revit.HangerPlacement;

[EditorBrowsable(EditorBrowsableState.Never)]
[Serializable]
public class RodEmbedStructureInsertMapping
{
    public RodEmbedRodSize EmbedRodSize { get; set; }

    public string RodEmbedDataName { get; set; }
}
