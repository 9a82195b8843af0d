using Autodesk.Revit.DB;

namespace alleBex
{
    /// <summary>
    /// What an elbow between two segment ends depends on: the service, the connector profile and
    /// the width and depth at both ends. Two keys with the same values are equal, so a cached
    /// elbow button is reused only for pairs of the same sizes.
    /// </summary>
    internal sealed record ElbowKey(int ServiceId, ConnectorProfileType Shape, double FirstWidth, double FirstDepth, double SecondWidth, double SecondDepth);
}
