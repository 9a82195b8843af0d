/*
 * Works out which Revit StorageType a parameter Definition's value uses. It first gets one
 * category value from GetParameterType, then tests that value against fixed groups of
 * ItemComparerType members. Three short groups give Integer, Double and String. A long list of
 * measured quantities and the final fallback both give Double. The method is an extension on
 * Definition in a static partial class, so callers write definition.GetStorageType(). It keeps no
 * state, so calls can be made in any order and from any caller without setup.
 */
using Autodesk.Revit.DB;
using System;

namespace alleBex
{
    static partial class RevitExtensions2
    {
        /// <summary>
        /// The definition is read only through GetParameterType. Nothing else about it affects the
        /// result, so two definitions that GetParameterType puts in the same category always get
        /// the same storage type here.
        /// </summary>
        public static StorageType GetStorageType(this Definition definition)
        {
            // Every branch below compares this one value, and the first matching branch wins. Any
            // change in how GetParameterType classifies a definition moves it between storage
            // types here, even though this method itself is unchanged.
            ItemComparerType type = GetParameterType(definition);

            // Integers, yes/no flags and numbers of poles are whole-number kinds, so they map to
            // StorageType.Integer. This is the only branch that returns Integer. For example, a
            // definition classified as YesNo returns StorageType.Integer, so callers should read
            // and write its value as an integer rather than as a bool or a string.
            if (type == ItemComparerType.Integer ||
                type == ItemComparerType.YesNo ||
                type == ItemComparerType.NumberOfPoles)
                return StorageType.Integer;

            // Plain numbers, currency and fixture units map to StorageType.Double. The long list
            // and the fallback below also return Double, so moving this branch lower would not
            // change any result. It only keeps these three kinds grouped apart from the measured
            // quantities.
            if (type == ItemComparerType.Number ||
                type == ItemComparerType.Currency ||
                type == ItemComparerType.FixtureUnit)
                return StorageType.Double;

            // Text, URL and Material map to StorageType.String. This is the only branch that
            // returns String, so a category not named here never yields String. For example,
            // Material returns String, while Length falls through to a Double branch.
            if (type == ItemComparerType.Text ||
                type == ItemComparerType.URL ||
                type == ItemComparerType.Material)
                return StorageType.String;

            // Measured quantities return StorageType.Double, including length, area, angle, HVAC,
            // piping, electrical, lighting, thermal and structural values. The fallback below
            // returns Double as well, so adding a category to this list or leaving one out does
            // not change the result. If one of these entries must map to Integer or String, it has
            // to be taken out of this list and tested in an earlier branch. Otherwise this list
            // keeps returning Double for it.
            if (type == ItemComparerType.Length ||
                type == ItemComparerType.Area ||
                type == ItemComparerType.Volume ||
                type == ItemComparerType.Angle ||
                type == ItemComparerType.Slope ||
                type == ItemComparerType.RoutingAndElectricalLoss ||
                type == ItemComparerType.HvacVelocity ||
                type == ItemComparerType.HvacResistance ||
                type == ItemComparerType.HvacEnergyDryCoolingFactor ||
                type == ItemComparerType.HvacDensity ||
                type == ItemComparerType.HvacDuctRoughness ||
                type == ItemComparerType.HvacEnergyFlowPerUnitArea ||
                type == ItemComparerType.HvacEnergyFlowPerUnitLength ||
                type == ItemComparerType.HvacEnergyFlowPerUnitVolume ||
                type == ItemComparerType.HvacEnergyPerUnitArea ||
                type == ItemComparerType.HvacEnergyPerUnitLength ||
                type == ItemComparerType.HvacEnergyPerUnitVolume ||
                type == ItemComparerType.HvacFactor ||
                type == ItemComparerType.HvacFrictionLoss ||
                type == ItemComparerType.HvacHeatGainPerUnitArea ||
                type == ItemComparerType.HvacHeatGainPerUnitVolume ||
                type == ItemComparerType.HvacHeatingCoilResistanceFactor ||
                type == ItemComparerType.HvacInfiltration ||
                type == ItemComparerType.HvacInverseEnergy ||
                type == ItemComparerType.HvacLinearVelocity ||
                type == ItemComparerType.HvacPipeSize ||
                type == ItemComparerType.HvacPipingDensity ||
                type == ItemComparerType.HvacPipingViscosity ||
                type == ItemComparerType.HvacPower ||
                type == ItemComparerType.HvacPowerDensity ||
                type == ItemComparerType.HvacPowerPerFlow ||
                type == ItemComparerType.HvacPowerPerUnitArea ||
                type == ItemComparerType.HvacPressure ||
                type == ItemComparerType.HvacPressureDropPerLength ||
                type == ItemComparerType.HvacRoughness ||
                type == ItemComparerType.HvacSlope ||
                type == ItemComparerType.HvacStaticPressure ||
                type == ItemComparerType.HvacTemperature ||
                type == ItemComparerType.HvacTemperatureDifference ||
                type == ItemComparerType.HvacVerticalVelocity ||
                type == ItemComparerType.MassDensity ||
                type == ItemComparerType.Mass ||
                type == ItemComparerType.PipingDensity ||
                type == ItemComparerType.ThermalExpansionCoefficient ||
                type == ItemComparerType.Clarity ||
                type == ItemComparerType.ColorTemperature ||
                type == ItemComparerType.ElectricalEfficacy ||
                type == ItemComparerType.ElectricalFrequency ||
                type == ItemComparerType.ElectricalIlluminance ||
                type == ItemComparerType.ElectricalLuminaireColorRenderingIndex ||
                type == ItemComparerType.ElectricalLuminousFlux ||
                type == ItemComparerType.ElectricalLuminousIntensity ||
                type == ItemComparerType.ElectricalPotential ||
                type == ItemComparerType.ElectricalPower ||
                type == ItemComparerType.ElectricalPowerDensity ||
                type == ItemComparerType.ElectricalTemperature ||
                type == ItemComparerType.EnergyBtuPerHourPerSquareFootFahrenheit ||
                type == ItemComparerType.EnergyJoulesPerHourMeterSquaredDegreeCelsius ||
                type == ItemComparerType.ForcePerLength ||
                type == ItemComparerType.HeatGainPerArea ||
                type == ItemComparerType.HvacEnergyEfficiencyRatio ||
                type == ItemComparerType.Illuminance ||
                type == ItemComparerType.LinearForce ||
                type == ItemComparerType.LinearMoment ||
                type == ItemComparerType.LuminousFlux ||
                type == ItemComparerType.LuminousIntensity ||
                type == ItemComparerType.LuminousIntensityPerFlow ||
                type == ItemComparerType.PartialForce ||
                type == ItemComparerType.PartialMoment ||
                type == ItemComparerType.ReinforcementCount ||
                type == ItemComparerType.ReinforcementLength ||
                type == ItemComparerType.ReinforcementSpacing ||
                type == ItemComparerType.ReinforwementCover ||
                type == ItemComparerType.SpecificHeatOfVaporization ||
                type == ItemComparerType.Stress ||
                type == ItemComparerType.ThermalConductivity ||
                type == ItemComparerType.ThermalGradient ||
                type == ItemComparerType.ThermalResistance ||
                type == ItemComparerType.Warping ||
                type == ItemComparerType.Weight ||
                type == ItemComparerType.WeightPerLength ||
                type == ItemComparerType.WeightPerUnitVolume ||
                type == ItemComparerType.WindSpeed ||
                type == ItemComparerType.Force ||
                type == ItemComparerType.Moment ||
                type == ItemComparerType.AreaForce ||
                type == ItemComparerType.Acceleration ||
                type == ItemComparerType.Energy ||
                type == ItemComparerType.Time ||
                type == ItemComparerType.Speed ||
                type == ItemComparerType.MassPerUnitArea ||
                type == ItemComparerType.MassPerUnitLength ||
                type == ItemComparerType.UnitWeight ||
                type == ItemComparerType.ThermalExpansion ||
                type == ItemComparerType.PointSpringCoefficient ||
                type == ItemComparerType.LineSpringCoefficient ||
                type == ItemComparerType.AreaSpringCoefficient ||
                type == ItemComparerType.RotationalPointSpringCoefficient ||
                type == ItemComparerType.RotationalLineSpringCoefficient ||
                type == ItemComparerType.ElectricalCurrent ||
                type == ItemComparerType.ElectricalApparentPower ||
                type == ItemComparerType.ElectricalDemandFactor ||
                type == ItemComparerType.ElectricalResistivity ||
                type == ItemComparerType.ElectricalLuminance ||
                type == ItemComparerType.ElectricalCableTraySize ||
                type == ItemComparerType.ElectricalConduitSize ||
                type == ItemComparerType.HvacAirflow ||
                type == ItemComparerType.HvacAirflowDensity ||
                type == ItemComparerType.HvacCoolingLoad ||
                type == ItemComparerType.HvacHeatingLoad ||
                type == ItemComparerType.HvacCrossSection ||
                type == ItemComparerType.HvacDuctSize ||
                type == ItemComparerType.HvacFriction ||
                type == ItemComparerType.HvacViscosity ||
                type == ItemComparerType.HvacThermalMass ||
                type == ItemComparerType.PipingFlow ||
                type == ItemComparerType.PipingFriction ||
                type == ItemComparerType.PipingPressure ||
                type == ItemComparerType.PipingRoughness ||
                type == ItemComparerType.PipingSize ||
                type == ItemComparerType.PipingSlope ||
                type == ItemComparerType.PipingTemperature ||
                type == ItemComparerType.PipingVelocity ||
                type == ItemComparerType.PipingViscosity)
                return StorageType.Double;

            // Any category that no branch above matches is treated as Double. Only the Integer and
            // String groups decide which definitions are not Double. For example, a category that
            // appears in none of the lists returns StorageType.Double, the same as Length or
            // Number.
            return StorageType.Double;
        }
    }
}
