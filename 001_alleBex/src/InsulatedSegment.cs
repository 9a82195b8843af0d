namespace alleBex {
  /// <summary>
  /// Information about connector path.
  /// </summary>
  internal sealed class InsulatedSegment {
    /// <summary>
    /// Default constructor.
    /// </summary>
    /// <param name="traversal">Information about how the run connectors was reached.</param>
    /// <param name="element">Segment or fitting this information is about.</param>
    /// <param name="connectorInfo">Additional information about the run connectors.</param>
    /// <param name="connector1">One of element connectors.</param>
    /// <param name="connector2">One of element connectors.</param>
    /// <param name="connectorInRunDirection">First connector of both connectors found in traversal.</param>
    /// <param name="lineInfo">Additional information about the line.</param>
    public InsulatedSegment( BranchRouteBuilder traversal, Autodesk.Revit.DB.Element element, ConnectorGroups connectorInfo, Autodesk.Revit.DB.Connector connector1, Autodesk.Revit.DB.Connector connector2, Autodesk.Revit.DB.Connector connectorInRunDirection, InsulationGeometry lineInfo ) {
      // Every constructor argument is stored as given without a null check; only the element is
      // used immediately, to read its size value.
      _traversal = traversal;
      _revitElement = element;
      _connectorInfo = connectorInfo;
      _connector1 = connector1;
      _connector2 = connector2;
      // Expected to be either connector1 or connector2, whichever the traversal reached first, but
      // the constructor does not check this.
      _connectorInRunDirection = connectorInRunDirection;
      _lineInfo = lineInfo;
      // Read once from the element at construction and never updated, so later changes to the
      // element are not reflected in InsulationThickness.
      _insulationThickness = RevitExtensions2.GetSizeValue( element );
    }

    /// <summary>
    /// Traversal this information is about.
    /// </summary>
    public BranchRouteBuilder Traversal {
      get { return _traversal; }
    }

    /// <summary>
    /// Segment or fitting this information is about.
    /// </summary>
    public Autodesk.Revit.DB.Element RevitElement {
      get { return _revitElement; }
    }

    /// <summary>
    /// Additional information about the run connectors.
    /// </summary>
    public ConnectorGroups ConnectorInfo {
      get { return _connectorInfo; }
    }

    /// <summary>
    /// One of element connectors.
    /// </summary>
    public Autodesk.Revit.DB.Connector Connector1 {
      get { return _connector1; }
    }

    /// <summary>
    /// One of element connectors.
    /// </summary>
    public Autodesk.Revit.DB.Connector Connector2 {
      get { return _connector2; }
    }

    /// <summary>
    /// First connector of both connectors found in traversal.
    /// </summary>
    public Autodesk.Revit.DB.Connector ConnectorInRunDirection {
      get { return _connectorInRunDirection; }
    }

    /// <summary>
    /// Additional information about the line.
    /// </summary>
    public InsulationGeometry LineInfo {
      get { return _lineInfo; }
    }

    /// <summary>
    /// Element insulation thickness.
    /// </summary>
    public double InsulationThickness {
      get { return _insulationThickness; }
    }

    /// <summary>
    /// Placement data of the segment
    /// </summary>		
    public Connector3 PlacementData {
      // Left unset by the constructor, so it stays null until assigned after placement is worked
      // out.
      get { return _placementData; }
      set { _placementData = value; }
    }

    /// <summary>
    /// Parent branch that currently owns the segment
    /// </summary>
    public RouteTrace Branch {
      // Branch and Run start null and can be reassigned, since a segment may move to another owner
      // while runs are built.
      get { return _branch; }
      set { _branch = value; }
    }

    /// <summary>
    /// Parent run that currently owns the segment
    /// </summary>
    public BranchRoute Run {
      get { return _run; }
      set { _run = value; }
    }

    Autodesk.Revit.DB.Element _revitElement;

    BranchRouteBuilder _traversal;

    ConnectorGroups _connectorInfo;

    Autodesk.Revit.DB.Connector _connector1;

    Autodesk.Revit.DB.Connector _connector2;

    Autodesk.Revit.DB.Connector _connectorInRunDirection;

    RouteTrace _branch;

    BranchRoute _run;

    Connector3 _placementData;

    InsulationGeometry _lineInfo;

    /// <summary>
    /// Readonly because it is derived from the element when the segment is created.
    /// </summary>
    readonly double _insulationThickness;
  }
}
