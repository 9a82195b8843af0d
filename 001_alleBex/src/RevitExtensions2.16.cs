/*
 * Extension helpers over the Revit fabrication API that read service buttons, convert fabrication
 * data and dimension types, and read or write values on fabrication parts. GetServiceNames and
 * FindServiceButton both take the document's fabrication configuration, walk its buttons through
 * EnumerateServiceButtons, and compare or return the text that GetConditionLabel produces, so both
 * see the same label for a given condition. The dictionary ancillaryTypeNames is shared:
 * GetFirstAncillaryValue filters on its keys, and FabricationAncillaryTypeLookup hands out that
 * same instance.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Fabrication;
using System;
using System.Collections.Generic;
using System.Linq;

namespace alleBex
{
    internal static partial class RevitExtensions2
    {
        #region FabricationServiceButton
        /// <summary>
        /// With Off the label is the button name. With On it is the first non-empty condition name
        /// from index 1 upward, falling back to the button name when none is set. For example,
        /// condition names "", "", "Hot" give "Hot". Any other toggle value returns
        /// StringHolder.Text.
        /// </summary>
        private static string GetConditionLabel(this FabricationServiceButton button, Toggle condition)
        {
            switch (condition)
            {
                case Toggle.Off:
                    return button.Name;
                case Toggle.On:
                    return Enumerable.Range(1, button.ConditionCount - 1)
                        .Where(i => !string.IsNullOrEmpty(button.GetConditionName(i)))
                        .Select(button.GetConditionName)
                        .DefaultIfEmpty(button.Name)
                        .FirstOrDefault();
                default:
                    return StringHolder.Text;
            }
        }
        #endregion

        #region FabricationConfiguration
        /// <summary>
        /// A serviceId of -1 covers every service. Null buttons are skipped, and Distinct drops
        /// repeated labels, so two buttons with the same name yield it once. The result is lazy, so
        /// the configuration is read only when it is enumerated.
        /// </summary>
        public static IEnumerable<string> GetServiceNames(this Document document, Toggle condition = Toggle.Off, int serviceId = -1)
        {
            var buttons = document.GetFabricationConfiguration().EnumerateServiceButtons(serviceId);

            return buttons
                .Select(x => x.button)
                .Where(button => button != null)
                .Select(button => button.GetConditionLabel(condition))
                .Distinct();
        }

        /// <summary>
        /// Returns the first non-null button whose label for the condition equals name. Its
        /// conditionIndex is the first condition whose name matches, or 0 when the match came only
        /// from the button name. When nothing matches, FirstOrDefault yields the default tuple
        /// (null, 0), so callers must test button for null rather than the index.
        /// </summary>
        public static (FabricationServiceButton button, int conditionIndex) FindServiceButton(this Document document, string name, int serviceId, Toggle condition = Toggle.Off)
        {
            var buttons = document.GetFabricationConfiguration().EnumerateServiceButtons(serviceId);

            return buttons
                .Select(x => x.button)
                .Where(button => button != null)
                .Select(button => (button, conditionIndex: button.GetConditionLabel(condition) == name
                    ? Enumerable.Range(0, button.ConditionCount).Where(i => button.GetConditionName(i) == name).DefaultIfEmpty(0).First()
                    : -1))
                .FirstOrDefault(x => x.conditionIndex >= 0);
        }

        public static FabricationConfiguration GetFabricationConfiguration(this Document document)
        {
            return FabricationConfiguration.GetFabricationConfiguration(document);
        }

        /// <summary>
        /// Yields buttons service by service, then palette by palette, then by button index,
        /// keeping the palette index the button came from. A serviceId of -1 disables the filter.
        /// The iterator runs lazily, so services are queried on each enumeration.
        /// </summary>
        public static IEnumerable<(int serviceId, int paletteIndex, FabricationServiceButton button)> EnumerateServiceButtons(this FabricationConfiguration configuration, int serviceId = -1)
        {
            foreach (var service in configuration.GetAllServices())
            {
                if (serviceId != -1 && service.ServiceId != serviceId) continue;

                for (int palette = 0; palette < service.PaletteCount; palette++)
                {
                    for (int i = 0; i < service.GetButtonCount(palette); i++)
                    {
                        yield return (service.ServiceId, palette, service.GetButton(palette, i));
                    }
                }
            }
        }
        #endregion

        #region Connector
        /// <summary>
        /// A connector without MEP connector info counts as invalid. Otherwise it must be primary
        /// and not secondary.
        /// </summary>
        public static bool IsConnectorValid(this Connector connector)
        {
            var info = connector.GetMEPConnectorInfo();
            return info != null && info.IsPrimary && !info.IsSecondary;
        }
        #endregion

        #region FabricationCustomDataType
        /// <summary>
        /// Text and any other unlisted type fall through to Label.
        /// </summary>
        public static ColumnAlignment ToCustomDataKind(this FabricationCustomDataType customDataType)
        {
            return customDataType switch
            {
                FabricationCustomDataType.Integer => ColumnAlignment.Integer,
                FabricationCustomDataType.Real => ColumnAlignment.Number,
                _ => ColumnAlignment.Label
            };
        }
        #endregion

        #region FabricationDimensionType
        /// <summary>
        /// Every type other than Angle and Linear, for example a plain numeric dimension, maps to
        /// Number.
        /// </summary>
        public static UnitCategory ToDimensionKind(this FabricationDimensionType dimensionType)
        {
            if (dimensionType == FabricationDimensionType.Angle)
            {
                return UnitCategory.Angle;
            }

            if (dimensionType == FabricationDimensionType.Linear)
            {
                return UnitCategory.Length;
            }

            return UnitCategory.Number;
        }
        #endregion

        #region FabricationPart
        #region Parameters
        /// <summary>
        /// Returns false without writing when the part or value is null or the part lacks that
        /// custom data id. When no type is given, it is read from the document's fabrication
        /// configuration. Any failure inside the write becomes an InvalidOperationException that
        /// carries the value text and the type.
        /// </summary>
        public static bool SetPartParameter(this FabricationPart part, int customId, object value, FabricationCustomDataType? customDataType = null)
        {
            if (part == null || value == null || !part.HasCustomData(customId))
            {
                return false;
            }
            var dataType = customDataType.GetValueOrDefault();
            if (!customDataType.HasValue)
            {
                dataType = FabricationConfiguration.GetFabricationConfiguration(part.Document).GetPartCustomDataType(customId);
                customDataType = new FabricationCustomDataType?(dataType);
            }
            var s = value.ToString();
            try
            {
                if (customDataType.HasValue)
                {
                    dataType = customDataType.Value;
                    switch (dataType)
                    {
                        case FabricationCustomDataType.Text:
                            part.SetPartCustomDataText(customId, s);
                            break;
                        case FabricationCustomDataType.Integer:
                            // A boxed int is used directly; anything else goes through ToString
                            // and int.TryParse. So "12" gives 12, while a double 3.5 becomes
                            // "3.5", fails to parse and ends in the wrapped exception.
                            var n = value is int i ? i : int.TryParse(s, out i) ? i : throw new FormatException();
                            part.SetPartCustomDataInteger(customId, n);
                            break;
                        case FabricationCustomDataType.Real:
                            // A boxed double is used as is; other values are parsed from their
                            // text with double.TryParse in the current culture.
                            var d = value is double dbl ? dbl : double.TryParse(s, out dbl) ? dbl : throw new FormatException();
                            part.SetPartCustomDataReal(customId, d);
                            break;
                        default:
                            throw new NotSupportedException();
                    }
                }
                else
                {
                    throw new NotSupportedException();
                }
            }
            catch
            {
                throw new InvalidOperationException(string.Format("Failed to set Fabrication parameter with value '{0}' and type '{1}'.", s, customDataType.GetValueOrDefault()));
            }
            return true;
        }
        /// <summary>
        /// Parses the insulation thickness display string. If the parameter is missing or the text
        /// is not a plain number, TryParse leaves 0. The result is rounded to two places, so
        /// "1.256" gives 1.26.
        /// </summary>
        public static double GetParsedParameterValue(this FabricationPart part)
        {
            var parameter = part.get_Parameter(BuiltInParameter.FABRICATION_PART_INS_THK);
            var uses = double.TryParse((string)parameter?.AsValueString(), out var result);
            return Math.Round(result, 2);
        }
        #endregion

        #region Transitions
        /// <summary>
        /// Takes the Length of the first ancillary usage whose type is a key of ancillaryTypeNames,
        /// or 0 when no usage qualifies.
        /// </summary>
        public static double GetFirstAncillaryValue(this FabricationPart part)
        {
            var uses = part.GetPartAncillaryUsage();
            return uses
                .Where(u => ancillaryTypeNames.ContainsKey(u.Type))
                .Select(u => u.Length)
                .FirstOrDefault();
        }

        public static double GetDimensionValue(this FabricationPart part, int dimensionId)
        {
            var definition = part.FindDimensionDefinition(dimensionId);
            // This call binds to the FabricationPart instance overload that takes a definition,
            // not back to this extension. An unknown dimension id gives 0.0.
            return definition == null ? 0.0 : part.GetDimensionValue(definition);
        }

        private static FabricationDimensionDefinition FindDimensionDefinition(this FabricationPart part, int dimensionId)
        {
            return part.GetDimensions().FirstOrDefault(fd => fd.Id == dimensionId);
        }
        #endregion

        #region Rods
        /// <summary>
        /// Returns false when the part has no rod info or the index is past the last rod.
        /// </summary>
        public static bool TrySetRodLength(this FabricationPart part, int rodIndex, double lengthMM, bool preserveRemainder)
        {
            var rodInfo = part.GetRodInfo();
            if (rodInfo == null || rodIndex >= rodInfo.RodCount){return false;}
            if (preserveRemainder)
            {
                // Snapshots every rod length before detaching, because the lengths are written
                // back afterwards.
                var allLengths = Enumerable.Range(0, rodInfo.RodCount).Select(rodInfo.GetRodLength).ToArray();
                rodInfo.CanRodsBeHosted = false;
                rodInfo.DetachFromStructure();
                // Gives up if detaching did not take effect.
                if (rodInfo.IsAttachedToStructure)
                {
                    return false;
                }
                rodInfo.CanRodsBeHosted = true;
                // The new length must go into the snapshot before rodIndex is reused as the loop
                // counter below.
                allLengths[rodIndex] = lengthMM;
                // Writes every rod length back in order and stops with false at the first rejected
                // write. Rods written before that point keep their new lengths.
                for (rodIndex = 0; rodIndex < allLengths.Length; rodIndex++)
                {
                    if (!rodInfo.SetRodLength(rodIndex, allLengths[rodIndex])){return false;}
                }
                return true;
            }
            return rodInfo.SetRodLength(rodIndex, lengthMM);
        }
        #endregion

        public static double GetLengthInFeet(this FabricationPart part)
        {
            // The centerline length is already in feet, Revit's internal length unit.
            return part.CenterlineLength;
        }

        /// <summary>
        /// Returns the same dictionary instance that GetFirstAncillaryValue filters on, so adding
        /// or removing keys through it changes which ancillary usages that method counts.
        /// </summary>
        public static Dictionary<FabricationAncillaryType, string> FabricationAncillaryTypeLookup
        {
            get
            {
                return ancillaryTypeNames;
            }
        }
        #endregion
    }
}
