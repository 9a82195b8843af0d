// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB.Fabrication;

namespace Autodesk.Revit.DB
{
    /// <summary>What a fabrication part is, as its item pattern would tell: the stand-in keeps it as a plain setting.</summary>
    public enum FabricationPartKind
    {
        Fitting = 0,
        Straight = 1,
        Tap = 2,
        Hanger = 3,
        Lining = 4,
    }

    /// <summary>A part made from the fabrication configuration: its configuration data are plain properties, and it has connectors.</summary>
    public class FabricationPart : Element
    {
        private Dictionary<int, object> customData = new Dictionary<int, object>();
        private List<FabricationDimensionDefinition> dimensions = new List<FabricationDimensionDefinition>();
        private Dictionary<FabricationDimensionDefinition, double> dimensionValues = new Dictionary<FabricationDimensionDefinition, double>();
        private List<FabricationAncillaryUsage> ancillaries = new List<FabricationAncillaryUsage>();
        private List<string> productListEntries = new List<string>();

        public FabricationPart()
        {
            ConnectorManager = new ConnectorManager(this);
        }

        public ConnectorManager ConnectorManager { get; private set; }

        /// <summary>A copy with its own connectors, joined to nothing, and its own custom data, dimensions, ancillaries and product list.</summary>
        internal override Element CopyElement()
        {
            var copy = (FabricationPart)base.CopyElement();
            copy.ConnectorManager = ConnectorManager.CopyFor(copy);
            copy.customData = new Dictionary<int, object>(customData);
            copy.dimensions = new List<FabricationDimensionDefinition>(dimensions);
            copy.dimensionValues = new Dictionary<FabricationDimensionDefinition, double>(dimensionValues);
            copy.ancillaries = new List<FabricationAncillaryUsage>(ancillaries);
            copy.productListEntries = new List<string>(productListEntries);
            return copy;
        }

        public FabricationPartKind Kind { get; set; }

        public ConnectorDomainType DomainType { get; set; }

        public int ServiceId { get; set; } = -1;

        public string ServiceName { get; set; } = string.Empty;

        public string ServiceAbbreviation { get; set; } = string.Empty;

        public int ItemCustomId { get; set; }

        public string ItemNumber { get; set; } = string.Empty;

        public string Alias { get; set; } = string.Empty;

        public string ProductName { get; set; } = string.Empty;

        public string ProductCode { get; set; } = string.Empty;

        /// <summary>The row of the item's product list the part is sized from; -1 when the item has no product list.</summary>
        public int ProductListEntry { get; set; } = -1;

        /// <summary>How many rows the item's product list has (0 when it has none).</summary>
        public int GetProductListEntryCount() => productListEntries.Count;

        public string GetProductListEntryName(int index) =>
            index >= 0 && index < productListEntries.Count ? productListEntries[index] : throw new Exceptions.ArgumentException("The product list has no entry of this index.", nameof(index));

        /// <summary>Adds a row, by name, to the item's product list.</summary>
        public void AddProductListEntry(string name) => productListEntries.Add(name ?? string.Empty);

        public string ProductShortDescription { get; set; } = string.Empty;

        public string ProductLongDescription { get; set; } = string.Empty;

        public string Size { get; set; } = string.Empty;

        public int Material { get; set; } = -1;

        public int Specification { get; set; } = -1;

        public int PartStatus { get; set; } = -1;

        public double Weight { get; set; }

        public bool HasInsulation { get; set; }

        public string InsulationType { get; set; } = string.Empty;

        public string SpoolName { get; set; } = string.Empty;

        public double CenterlineLength { get; set; }

        public double Diameter { get; set; }

        public XYZ Origin { get; set; } = XYZ.Zero;

        /// <summary>Where and on what a hosted part (a hanger, say) sits; null when the part is not hosted.</summary>
        public FabricationHostedInfo HostedInfo { get; set; }

        /// <summary>The rods of a hanger; null for other parts.</summary>
        public FabricationRodInfo RodInfo { get; set; }

        public bool IsAStraight() => Kind == FabricationPartKind.Straight;

        public bool IsATap() => Kind == FabricationPartKind.Tap;

        public bool IsAHanger() => Kind == FabricationPartKind.Hanger;

        public bool IsHanger() => IsAHanger();

        public bool IsLining() => Kind == FabricationPartKind.Lining;

        /// <summary>Whether the part's length can be changed from the connector's end: straights can, at their own connectors.</summary>
        public bool CanAdjustEndLength(Connector connector) => IsAStraight() && connector != null && ReferenceEquals(connector.Owner, this);

        /// <summary>
        /// Lengthens (or, with a negative delta, shortens) a straight at the connector's end: the connector
        /// moves along its facing and the centreline length changes by the delta, which is given back.
        /// </summary>
        public double AdjustEndLength(Connector connector, double deltaLength, bool allowTransition)
        {
            if (!CanAdjustEndLength(connector))
            {
                throw new Exceptions.InvalidOperationException("The part's length cannot be changed at this connector.");
            }

            if (CenterlineLength + deltaLength <= 0)
            {
                throw new Exceptions.ArgumentException("The part would have no length left.", nameof(deltaLength));
            }

            connector.Origin = connector.Origin.Add(connector.Direction.Multiply(deltaLength));
            CenterlineLength += deltaLength;
            return deltaLength;
        }

        public FabricationHostedInfo GetHostedInfo() => HostedInfo;

        public FabricationRodInfo GetRodInfo() => RodInfo;

        public IList<FabricationAncillaryUsage> GetPartAncillaryUsage() => ancillaries.ToList();

        public void AddAncillaryUsage(FabricationAncillaryUsage usage) => ancillaries.Add(usage ?? throw new ArgumentNullException(nameof(usage)));

        public IList<FabricationDimensionDefinition> GetDimensions() => dimensions.ToList();

        public IList<FabricationDimensionDefinition> GetDimensionDefinitions() => GetDimensions();

        /// <summary>Gives the part a dimension with its value.</summary>
        public void AddDimension(FabricationDimensionDefinition definition, double value)
        {
            if (!dimensions.Contains(definition))
            {
                dimensions.Add(definition);
            }

            dimensionValues[definition] = value;
        }

        public bool HasDimension(FabricationDimensionDefinition definition) => definition != null && dimensions.Contains(definition);

        public double GetDimensionValue(FabricationDimensionDefinition definition) =>
            HasDimension(definition) ? dimensionValues[definition] : throw new Exceptions.ArgumentException("The part has no such dimension.", nameof(definition));

        public void SetDimensionValue(FabricationDimensionDefinition definition, double value)
        {
            if (!HasDimension(definition))
            {
                throw new Exceptions.ArgumentException("The part has no such dimension.", nameof(definition));
            }

            dimensionValues[definition] = value;
        }

        public bool HasCustomData(int customId) => customData.ContainsKey(customId);

        public int GetPartCustomDataInteger(int customId) => (int)CustomValue(customId, typeof(int));

        public double GetPartCustomDataReal(int customId) => (double)CustomValue(customId, typeof(double));

        public string GetPartCustomDataText(int customId) => (string)CustomValue(customId, typeof(string));

        public void SetPartCustomDataInteger(int customId, int value) => customData[customId] = value;

        public void SetPartCustomDataReal(int customId, double value) => customData[customId] = value;

        public void SetPartCustomDataText(int customId, string value) => customData[customId] = value ?? string.Empty;

        /// <summary>
        /// Whether the other part is the same make of part: same item, service, product, size, material,
        /// dimension values and custom data, and (unless ParameterValue is ignored) the same parameter values.
        /// </summary>
        public bool IsSameAs(FabricationPart other, IList<FabricationPartCompareType> ignoreFields)
        {
            if (other == null)
            {
                throw new ArgumentNullException(nameof(other));
            }

            bool same = ItemCustomId == other.ItemCustomId
                && ServiceId == other.ServiceId
                && ProductName == other.ProductName
                && ProductLongDescription == other.ProductLongDescription
                && Size == other.Size
                && Material == other.Material
                && dimensions.Count == other.dimensions.Count
                && dimensions.All(d => other.dimensions.Any(o => o.Id == d.Id && o.Name == d.Name && Math.Abs(other.dimensionValues[o] - dimensionValues[d]) < 1e-9))
                && customData.Count == other.customData.Count
                && customData.All(pair => other.customData.TryGetValue(pair.Key, out object value) && Equals(value, pair.Value));
            if (!same || (ignoreFields != null && ignoreFields.Contains(FabricationPartCompareType.ParameterValue)))
            {
                return same;
            }

            return Parameters.Cast<Parameter>().All(p =>
            {
                Parameter o = other.LookupParameter(p.Definition?.Name);
                return o != null && o.StorageType == p.StorageType && o.AsValueString() == p.AsValueString();
            });
        }

        /// <summary>
        /// Turns and moves the moving connector's part so that the connector meets the fixed one, facing it.
        /// False when the moving connector's owner is not a fabrication part of the document.
        /// </summary>
        public static bool AlignPartByConnectors(Document document, Connector movingConnector, Connector fixedConnector) =>
            AlignPartByConnectors(document, movingConnector, fixedConnector, 0.0);

        /// <summary>As the three-argument form, then turns the part by the rotation (radians) about the joined connectors' axis.</summary>
        public static bool AlignPartByConnectors(Document document, Connector movingConnector, Connector fixedConnector, double rotation)
        {
            if (!(movingConnector?.Owner is FabricationPart part) || part.Document != document || fixedConnector == null)
            {
                return false;
            }

            XYZ pivot = movingConnector.Origin;
            XYZ from = movingConnector.Direction;
            XYZ to = fixedConnector.Direction.Negate();
            XYZ axis = from.CrossProduct(to);
            double angle = from.AngleTo(to);
            axis = axis.IsZeroLength() ? movingConnector.CoordinateSystem.BasisX : axis.Normalize();
            part.Apply(angle < 1e-9 ? Transform.Identity : Transform.CreateRotationAtPoint(axis, angle, pivot));
            part.Apply(Transform.CreateTranslation(fixedConnector.Origin.Subtract(movingConnector.Origin)));
            if (Math.Abs(rotation) >= 1e-12)
            {
                part.Apply(Transform.CreateRotationAtPoint(fixedConnector.Direction, rotation, fixedConnector.Origin));
            }

            return true;
        }

        /// <summary>
        /// Puts the tap part on the main connector's run: its tap connector meets the run's axis at the distance
        /// back from the main connector, facing into the run at the primary rotation about the run's axis, turned
        /// by the secondary rotation about its own axis, and is connected to a connector the main part gets there.
        /// </summary>
        public static void PlaceAsTap(Document document, Connector tapConnector, Connector mainConnector, double distance, double primaryAxisRotation, double secondaryAxisRotation)
        {
            if (!(mainConnector?.Owner is FabricationPart main) || main.Document != document)
            {
                throw new Exceptions.ArgumentException("The main connector is not a fabrication part's of the document.", nameof(mainConnector));
            }

            if (!(tapConnector?.Owner is FabricationPart tap) || tap.Document != document)
            {
                throw new Exceptions.ArgumentException("The tap connector is not a fabrication part's of the document.", nameof(tapConnector));
            }

            Transform frame = mainConnector.CoordinateSystem;
            XYZ runAxis = frame.BasisZ;
            XYZ outward = Transform.CreateRotation(runAxis, primaryAxisRotation).OfVector(frame.BasisX);
            XYZ point = mainConnector.Origin.Subtract(runAxis.Multiply(distance));
            Connector branch = main.ConnectorManager.AddConnector(point, outward);
            branch.ConnectorType = ConnectorType.Curve;
            branch.Domain = mainConnector.Domain;
            AlignPartByConnectors(document, tapConnector, branch, secondaryAxisRotation);
            tap.Kind = FabricationPartKind.Tap;
            tapConnector.ConnectTo(branch);
        }

        /// <summary>Moves and turns the part, its connectors and location by the transform.</summary>
        private void Apply(Transform transform)
        {
            foreach (Connector connector in ConnectorManager.Connectors)
            {
                connector.CoordinateSystem = transform.Multiply(connector.CoordinateSystem);
            }

            Origin = transform.OfPoint(Origin);
            if (Location is LocationPoint point)
            {
                point.Point = transform.OfPoint(point.Point);
            }
            else if (Location is LocationCurve curve)
            {
                curve.Curve = curve.Curve.CreateTransformed(transform);
            }
        }

        /// <summary>Makes a part from a service button and one of its conditions, on the level, and adds it to the document.</summary>
        public static FabricationPart Create(Document document, FabricationServiceButton button, int condition, ElementId levelId)
        {
            if (button == null)
            {
                throw new ArgumentNullException(nameof(button));
            }

            if (!button.IsValidConditionIndex(condition))
            {
                throw new Exceptions.ArgumentException("The button has no such condition.", nameof(condition));
            }

            FabricationPartType partType = button.GetFabricationPartType(condition);
            var part = new FabricationPart
            {
                TypeId = partType != null && partType.Document == document ? partType.Id : ElementId.InvalidElementId,
                Kind = button.IsAHanger ? FabricationPartKind.Hanger : button.IsStraight ? FabricationPartKind.Straight : FabricationPartKind.Fitting,
                ServiceId = button.Service?.ServiceId ?? -1,
                ServiceName = button.Service?.Name ?? string.Empty,
                ProductName = button.Name,
                LevelId = levelId,
            };
            document.AddElement(part);
            return part;
        }

        /// <summary>Makes a hanger from a service button, hosted on the part at the position, and adds it to the document.</summary>
        public static FabricationPart CreateHanger(Document document, FabricationServiceButton button, int condition, ElementId hostId, Connector attachToConnector, double distance, bool attachToStructure)
        {
            if (!button.IsAHanger)
            {
                throw new Exceptions.ArgumentException("The button does not make hangers.", nameof(button));
            }

            Element host = document.GetElement(hostId) ?? throw new Exceptions.ArgumentException("The host is not in the document.", nameof(hostId));
            FabricationPart hanger = Create(document, button, condition, host.LevelId);
            XYZ direction = attachToConnector.Direction.Negate();
            hanger.Origin = attachToConnector.Origin.Add(direction.Multiply(distance));
            hanger.HostedInfo = new FabricationHostedInfo(hanger, hostId);
            hanger.RodInfo = new FabricationRodInfo(hanger);
            if (attachToStructure)
            {
                hanger.RodInfo.AttachToStructure();
            }

            return hanger;
        }

        /// <summary>Writes the parts to a job file, one line a part, and gives the ids written.</summary>
        public static ISet<ElementId> SaveAsFabricationJob(Document document, ISet<ElementId> ids, string filename, FabricationSaveJobOptions options)
        {
            var saved = new HashSet<ElementId>();
            var lines = new List<string>();
            foreach (ElementId id in ids)
            {
                if (document.GetElement(id) is FabricationPart part && (options.IncludeTaps || !part.IsATap()))
                {
                    saved.Add(id);
                    lines.Add(string.Join("\t", id, part.ServiceName, part.ProductName, part.Size));
                }
            }

            System.IO.File.WriteAllLines(filename, lines);
            return saved;
        }

        private object CustomValue(int customId, Type type)
        {
            if (!customData.TryGetValue(customId, out object value) || value.GetType() != type)
            {
                throw new Exceptions.ArgumentException("The part has no custom data of this id and kind.", nameof(customId));
            }

            return value;
        }
    }

    public class FabricationPartType : ElementType
    {
        /// <summary>The id of the document's part type made by the button for the condition, or InvalidElementId.</summary>
        public static ElementId Lookup(Document document, FabricationServiceButton button, int condition)
        {
            FabricationPartType partType = button?.GetFabricationPartType(condition);
            return partType != null && partType.Document == document ? partType.Id : ElementId.InvalidElementId;
        }
    }

    /// <summary>What a hosted part (a hanger) sits on.</summary>
    public class FabricationHostedInfo
    {
        public FabricationHostedInfo(FabricationPart part, ElementId hostId)
        {
            Part = part;
            HostId = hostId;
        }

        internal FabricationPart Part { get; }

        public ElementId HostId { get; private set; }

        /// <summary>Hosts the part on the element, at the distance back along its run from the connector.</summary>
        public void HostTo(ElementId hostId, Connector connector, double distance)
        {
            if (Part.Document?.GetElement(hostId) == null)
            {
                throw new Exceptions.ArgumentException("The host is not in the part's document.", nameof(hostId));
            }

            HostId = hostId;
            Part.Origin = connector.Origin.Add(connector.Direction.Negate().Multiply(distance));
        }

        public void DisconnectFromHost() => HostId = ElementId.InvalidElementId;
    }

    /// <summary>The fabrication side of a fabrication part's connector: the configuration's connector id it uses.</summary>
    public class FabricationConnectorInfo
    {
        public int BodyConnectorId { get; private set; } = -1;

        /// <summary>Whether the body connector is kept as it is when the part is changed.</summary>
        public bool IsBodyConnectorLocked { get; set; }

        public void SetFabricationConnectorId(int connectorId) => BodyConnectorId = connectorId;
    }
}
