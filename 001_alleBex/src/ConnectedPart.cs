/*
 * Wraps a Revit element together with the connector chaining starts from and a traversal direction
 * derived from a connector. It also carries a mutable group index, while the element, the
 * connector and the direction are readonly and fixed at construction. The first constructor takes
 * the start connector from the caller; the second finds it itself from the element's connector
 * pair in the current view.
 */
namespace alleBex
{
  internal class ConnectedPart
  {
    /// <summary>
    /// This is the starting value for the first constructor; the element-only constructor
    /// overwrites it with a different ResourceData value.
    /// </summary>
    private int groupIndex = ResourceData.ReadInt32(23696);
    private readonly Autodesk.Revit.DB.Element part;
    private readonly Autodesk.Revit.DB.Connector startConnector;
    private readonly Autodesk.Revit.DB.XYZ traverseDirection;

    public ConnectedPart(
      Autodesk.Revit.DB.Element part,
      Autodesk.Revit.DB.Connector startConnector)
    {
      this.part = part;
      this.startConnector = startConnector;
      // Called only after part and startConnector are assigned, so it runs on a fully set object.
      // A null connector gives PointRegistry.NoPoint instead of a direction.
      Autodesk.Revit.DB.Connector connector = ConnectorAccessor.Get(this);
      this.traverseDirection = connector == null ? PointRegistry.NoPoint : VectorAccessor.Invoke(Holder033.Invoke(Slot0202.Invoke(connector)));
    }

    public ConnectedPart(
      Autodesk.Revit.DB.Element part)
    {
      this.groupIndex = ResourceData.ReadInt32(23700);
      this.part = part;
      // This may be null when no complete connector pair exists for the current view.
      this.startConnector = this.FindStartConnector();
      Autodesk.Revit.DB.Connector connector = ConnectorAccessor.Get(this);
      this.traverseDirection = connector == null ? PointRegistry.NoPoint : VectorAccessor.Invoke(Holder033.Invoke(Slot0202.Invoke(connector)));
    }

    public Autodesk.Revit.DB.Element Part => this.part;

    public Autodesk.Revit.DB.Connector StartConnector => this.startConnector;

    public int GroupIndex
    {
      get => this.groupIndex;
      set => this.groupIndex = value;
    }

    public Autodesk.Revit.DB.XYZ TraverseDirection => this.traverseDirection;

    /// <summary>
    /// Uses the same rule as ChainBuilder.GetStartConnector: the first connector of a complete
    /// pair, otherwise null.
    /// </summary>
    private Autodesk.Revit.DB.Connector FindStartConnector()
    {
      Autodesk.Revit.DB.Connector source1;
      Autodesk.Revit.DB.Connector source2;
      return !RevitExtensions2.TryGetConnectorPair(SelfHolder1222.Get(this), out source1, out source2, ViewHolder.CurrentView) || source1 == null || source2 == null ? (Autodesk.Revit.DB.Connector) null : source1;
    }
  }
}
