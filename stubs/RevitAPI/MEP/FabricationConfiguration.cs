// A stand-in for Revit's API, written from this project's calls; Revit itself can't be had.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Autodesk.Revit.DB.Fabrication;

namespace Autodesk.Revit.DB
{
    /// <summary>
    /// A document's fabrication configuration: its services and the names behind the ids parts carry
    /// (materials, specifications, statuses, ancillaries, custom data).
    /// </summary>
    public class FabricationConfiguration
    {
        private static readonly ConditionalWeakTable<Document, FabricationConfiguration> Configurations = new ConditionalWeakTable<Document, FabricationConfiguration>();
        private readonly List<FabricationService> services = new List<FabricationService>();
        private readonly HashSet<int> loadedServiceIds = new HashSet<int>();
        private readonly Dictionary<int, string> materials = new Dictionary<int, string>();
        private readonly Dictionary<int, string> specifications = new Dictionary<int, string>();
        private readonly Dictionary<int, string> specificationGroups = new Dictionary<int, string>();
        private readonly Dictionary<int, string> partStatuses = new Dictionary<int, string>();
        private readonly Dictionary<int, string> ancillaries = new Dictionary<int, string>();
        private readonly Dictionary<int, string> connectors = new Dictionary<int, string>();
        private readonly Dictionary<int, (string Name, FabricationCustomDataType Type)> customData = new Dictionary<int, (string, FabricationCustomDataType)>();

        /// <summary>The document's configuration (each document has one, made when first asked for).</summary>
        public static FabricationConfiguration GetFabricationConfiguration(Document document) =>
            Configurations.GetValue(document ?? throw new ArgumentNullException(nameof(document)), d => new FabricationConfiguration());

        public IList<FabricationService> GetAllServices() => services.ToList();

        /// <summary>The services loaded into the document, of all the configuration has.</summary>
        public IList<FabricationService> GetAllLoadedServices() => services.Where(s => loadedServiceIds.Contains(s.ServiceId)).ToList();

        public FabricationService GetService(int serviceId) => services.FirstOrDefault(s => s.ServiceId == serviceId);

        /// <summary>Adds a service to the configuration, loaded into the document or not.</summary>
        public void AddService(FabricationService service, bool loaded)
        {
            if (services.Any(s => s.ServiceId == service.ServiceId))
            {
                throw new Exceptions.ArgumentException("The configuration has a service of this id already.", nameof(service));
            }

            services.Add(service);
            if (loaded)
            {
                loadedServiceIds.Add(service.ServiceId);
            }
        }

        public string GetMaterialName(int materialId) => Name(materials, materialId);

        public string GetSpecificationName(int specificationId) => Name(specifications, specificationId);

        public string GetPartStatusDescription(int statusId) => Name(partStatuses, statusId);

        public string GetAncillaryName(int ancillaryId) => Name(ancillaries, ancillaryId);

        public string GetFabricationConnectorName(int connectorId) => Name(connectors, connectorId);

        public void SetFabricationConnectorName(int connectorId, string name) => connectors[connectorId] = name;

        public void SetMaterialName(int materialId, string name) => materials[materialId] = name;

        public void SetSpecificationName(int specificationId, string name) => specifications[specificationId] = name;

        /// <summary>The group the specification is filed under.</summary>
        public string GetSpecificationGroup(int specificationId) => Name(specificationGroups, specificationId);

        public void SetSpecificationGroup(int specificationId, string group) => specificationGroups[specificationId] = group;

        public void SetPartStatusDescription(int statusId, string description) => partStatuses[statusId] = description;

        public void SetAncillaryName(int ancillaryId, string name) => ancillaries[ancillaryId] = name;

        /// <summary>The specification ids of the configuration (all of them: the stand-in keeps no per-part limits).</summary>
        public IList<int> GetAllSpecifications(FabricationPart part) => specifications.Keys.OrderBy(id => id).ToList();

        /// <summary>The material ids of the configuration (all of them: the stand-in keeps no per-part limits).</summary>
        public IList<int> GetAllMaterials(FabricationPart part) => materials.Keys.OrderBy(id => id).ToList();

        public IList<int> GetAllPartStatuses() => partStatuses.Keys.OrderBy(id => id).ToList();

        public IList<int> GetAllCustomDatas() => customData.Keys.OrderBy(id => id).ToList();

        public bool CustomDataExists(int customId) => customData.ContainsKey(customId);

        public string GetCustomDataName(int customId) => CustomData(customId).Name;

        public FabricationCustomDataType GetCustomDataType(int customId) => CustomData(customId).Type;

        /// <summary>The kind of value parts hold under the custom data id.</summary>
        public FabricationCustomDataType GetPartCustomDataType(int customId) => GetCustomDataType(customId);

        /// <summary>Defines a custom data field parts may carry.</summary>
        public void AddCustomData(int customId, string name, FabricationCustomDataType type) => customData[customId] = (name, type);

        private static string Name(Dictionary<int, string> names, int id) => names.TryGetValue(id, out string name) ? name : string.Empty;

        private (string Name, FabricationCustomDataType Type) CustomData(int customId) =>
            customData.TryGetValue(customId, out var entry) ? entry : throw new Exceptions.ArgumentException("No custom data has this id.", nameof(customId));
    }

    /// <summary>A service: palettes of buttons, each button making one kind of part.</summary>
    public class FabricationService
    {
        private readonly List<List<FabricationServiceButton>> palettes = new List<List<FabricationServiceButton>>();

        public FabricationService(int serviceId, string name)
        {
            ServiceId = serviceId;
            Name = name ?? string.Empty;
        }

        public int ServiceId { get; }

        public string Name { get; }

        public int PaletteCount => palettes.Count;

        public int GetButtonCount(int palette) => Palette(palette).Count;

        public FabricationServiceButton GetButton(int palette, int index)
        {
            List<FabricationServiceButton> buttons = Palette(palette);
            return index >= 0 && index < buttons.Count ? buttons[index] : throw new Exceptions.ArgumentException("The palette has no button of this index.", nameof(index));
        }

        /// <summary>Adds a palette and gives its index.</summary>
        public int AddPalette()
        {
            palettes.Add(new List<FabricationServiceButton>());
            return palettes.Count - 1;
        }

        /// <summary>Puts the button on the palette.</summary>
        public void AddButton(int palette, FabricationServiceButton button)
        {
            Palette(palette).Add(button);
            button.Service = this;
        }

        private List<FabricationServiceButton> Palette(int palette) =>
            palette >= 0 && palette < palettes.Count ? palettes[palette] : throw new Exceptions.ArgumentException("The service has no palette of this index.", nameof(palette));
    }

    /// <summary>A button of a service: its name, code, and the conditions (size ranges) it makes parts for.</summary>
    public class FabricationServiceButton
    {
        private readonly List<string> conditions = new List<string>();
        private readonly Dictionary<int, FabricationPartType> partTypes = new Dictionary<int, FabricationPartType>();

        public FabricationServiceButton(string name, string code, bool isStraight, bool isAHanger, params string[] conditionNames)
        {
            Name = name ?? string.Empty;
            Code = code ?? string.Empty;
            IsStraight = isStraight;
            IsAHanger = isAHanger;
            conditions.AddRange(conditionNames ?? Array.Empty<string>());
        }

        public string Name { get; }

        public string Code { get; }

        public bool IsStraight { get; }

        public bool IsAHanger { get; }

        public bool IsValidObject => true;

        public int ConditionCount => conditions.Count;

        public FabricationService Service { get; internal set; }

        /// <summary>Whether parts of the type are made by this button.</summary>
        public bool ContainsFabricationPartType(FabricationPartType partType) => partType != null && partTypes.Values.Any(t => ReferenceEquals(t, partType) || (t.Id == partType.Id && t.Id != ElementId.InvalidElementId));

        /// <summary>Records the part type the button makes for the condition.</summary>
        public void SetFabricationPartType(int condition, FabricationPartType partType)
        {
            if (!IsValidConditionIndex(condition))
            {
                throw new Exceptions.ArgumentException("The button has no condition of this index.", nameof(condition));
            }

            partTypes[condition] = partType ?? throw new ArgumentNullException(nameof(partType));
        }

        internal FabricationPartType GetFabricationPartType(int condition) => partTypes.TryGetValue(condition, out FabricationPartType partType) ? partType : null;

        public bool IsValidConditionIndex(int index) => index >= 0 && index < conditions.Count;

        public string GetConditionName(int index) =>
            IsValidConditionIndex(index) ? conditions[index] : throw new Exceptions.ArgumentException("The button has no condition of this index.", nameof(index));
    }

    /// <summary>An ancillary a part uses (a seal, a bolt set...): which one, how many, how long.</summary>
    public class FabricationAncillaryUsage
    {
        public int AncillaryId { get; set; }

        public string AncillaryName { get; set; } = string.Empty;

        public FabricationAncillaryType Type { get; set; }

        public FabricationAncillaryUsageType UsageType { get; set; }

        public double Quantity { get; set; }

        public double Length { get; set; }

        public double AncillaryWidthOrDiameter { get; set; }

        public double AncillaryDepth { get; set; }

        public string GetAncillaryName() => AncillaryName;

        public double GetAncillaryDepth() => AncillaryDepth;
    }

    /// <summary>A dimension a part can have: its id, name and kind.</summary>
    public class FabricationDimensionDefinition
    {
        public FabricationDimensionDefinition(int id, string name, FabricationDimensionType dimensionType, FabricationDimensionValueType dimensionValueType)
        {
            Id = id;
            Name = name ?? string.Empty;
            DimensionType = dimensionType;
            DimensionValueType = dimensionValueType;
        }

        public int Id { get; }

        public string Name { get; }

        public FabricationDimensionType DimensionType { get; }

        /// <summary>Whether the dimension holds a number or a text (an option name).</summary>
        public FabricationDimensionValueType DimensionValueType { get; }
    }

    public enum FabricationDimensionType
    {
        Linear = 0,
        Angle = 1,
    }

    public enum FabricationDimensionValueType
    {
        Numeric = 0,
        Text = 1,
    }
}
