/*
 * Wraps a Revit ForgeTypeId spec identifier in a small value type. The static properties build
 * instances from SpecTypeId members through FromUnitId. TryGetTypeDefault looks the wrapped id up
 * in a fixed table that pairs categories with a storage type and a column alignment. Equality is
 * decided from the hash code of the wrapped id.
 */
using Autodesk.Revit.DB;

namespace alleBex
{
    public readonly struct UnitCategory
    {
        /// <summary>
        /// TryGetTypeDefault scans these rows in order, so the first row whose category wraps a
        /// matching id wins and any later duplicate is shadowed. The storage types are read through
        /// ResourceData once, when the static field is initialised.
        /// </summary>
        private static readonly (UnitCategory, StorageType, ColumnAlignment)[] TypeDefaultsMapping =
        {
            (EpsilonAnchor.GetValue(), (StorageType)ResourceData.ReadInt32(71544), ColumnAlignment.Text2),
            (SingletonHolder0173.GetValue(), (StorageType)ResourceData.ReadInt32(71552), ColumnAlignment.Integer),
            (StaticHolder1205.GetValue(), (StorageType)ResourceData.ReadInt32(71560), ColumnAlignment.Length),
            (Holder1065.GetValue(), (StorageType)ResourceData.ReadInt32(71568), ColumnAlignment.Area),
            (StaticHolder035.GetValue(), (StorageType)ResourceData.ReadInt32(71576), ColumnAlignment.Volume),
            (SingletonHolder1212.GetValue(), (StorageType)ResourceData.ReadInt32(71584), ColumnAlignment.Number),
            (FrostFerry.GetValue(), (StorageType)ResourceData.ReadInt32(71592), ColumnAlignment.YesNo)
        };

        /// <summary>
        /// Apart from default(UnitCategory), which holds a null RevitUnit, instances come only
        /// through FromUnitId.
        /// </summary>
        private UnitCategory(ForgeTypeId revitUnit)
        {
            RevitUnit = revitUnit;
        }

        /// <summary>
        /// Does a linear scan comparing ids with the ForgeTypeId == operator. On a match both
        /// outputs come from the row and the result is true. On no match it yields
        /// StorageType.None, the default alignment and false.
        /// </summary>
        public bool TryGetTypeDefault(out StorageType type, out ColumnAlignment defaultType)
        {
            foreach (var item in TypeDefaultsMapping)
            {
                if (item.Item1.RevitUnit == RevitUnit)
                {
                    type = item.Item2;
                    defaultType = item.Item3;
                    return true;
                }
            }

            type = StorageType.None;
            defaultType = default;
            return false;
        }

        public ForgeTypeId RevitUnit { get; }
        /// <summary>
        /// Stores the given id as is with no check, so a null id gives an instance whose RevitUnit
        /// is null.
        /// </summary>
        public static UnitCategory FromUnitId(ForgeTypeId original) => new(original);

        public static ForgeTypeId ToUnitId(UnitCategory type) => type.RevitUnit;

        /// <summary>
        /// Each property builds a new instance on every access, so comparing two of them depends on
        /// Equals below and not on identity.
        /// </summary>
        public static UnitCategory AirFlow => FromUnitId(SpecTypeId.AirFlow);
        public static UnitCategory Angle => FromUnitId(SpecTypeId.Angle);
        public static UnitCategory Area => FromUnitId(SpecTypeId.Area);
        public static UnitCategory CableTraySize => FromUnitId(SpecTypeId.CableTraySize);
        public static UnitCategory ConduitSize => FromUnitId(SpecTypeId.ConduitSize);
        public static UnitCategory Currency => FromUnitId(SpecTypeId.Currency);
        public static UnitCategory DuctInsulationThickness => FromUnitId(SpecTypeId.DuctInsulationThickness);
        public static UnitCategory DuctLiningThickness => FromUnitId(SpecTypeId.DuctLiningThickness);
        public static UnitCategory DuctSize => FromUnitId(SpecTypeId.DuctSize);
        public static UnitCategory ElectricalCurrent => FromUnitId(SpecTypeId.ElectricalCurrent);
        public static UnitCategory ElectricalPower => FromUnitId(SpecTypeId.ElectricalPower);
        public static UnitCategory HvacPressure => FromUnitId(SpecTypeId.HvacPressure);
        public static UnitCategory Length => FromUnitId(SpecTypeId.Length);
        public static UnitCategory Mass => FromUnitId(SpecTypeId.Mass);
        public static UnitCategory MassDensity => FromUnitId(SpecTypeId.MassDensity);
        public static UnitCategory Number => FromUnitId(SpecTypeId.Number);
        public static UnitCategory PipeDimension => FromUnitId(SpecTypeId.PipeDimension);
        public static UnitCategory PipeInsulationThickness => FromUnitId(SpecTypeId.PipeInsulationThickness);
        public static UnitCategory PipePressure => FromUnitId(SpecTypeId.PipePressure);
        public static UnitCategory PipeSize => FromUnitId(SpecTypeId.PipeSize);
        public static UnitCategory Rotation => FromUnitId(SpecTypeId.Rotation);
        public static UnitCategory Slope => FromUnitId(SpecTypeId.Slope);
        public static UnitCategory Speed => FromUnitId(SpecTypeId.Speed);
        public static UnitCategory Time => FromUnitId(SpecTypeId.Time);
        public static UnitCategory Volume => FromUnitId(SpecTypeId.Volume);
        public static UnitCategory Wattage => FromUnitId(SpecTypeId.Wattage);
        public static UnitCategory WireSize => FromUnitId(SpecTypeId.WireSize);
        public override string ToString() => RevitUnit.ToString();

        public bool IsUnitless
        {
            get
            {
                // A null RevitUnit is replaced by StringHolder.Text, so the emptiness test below
                // decides which branch applies.
                var unit = RevitUnit is null ? StringHolder.Text : RevitUnit.ToString();
                if (!StringExtensions.IsNullOrEmpty(unit))
                {
                    // Turns the match against InstanceHolder1295's value into 1 or 0 and compares
                    // that flag with an integer read from ResourceData.
                    return (RevitUnit == InstanceHolder1295.GetValue() ? 1 : 0) == ResourceData.ReadInt32(71520);
                }

                // Reached only when the unit string is null or empty; the result is then whether
                // the resource integer is nonzero.
                return ResourceData.ReadInt32(71524) != 0;
            }
        }

        /// <summary>
        /// A null argument gives false. Otherwise the argument is unboxed, and two instances count
        /// as equal when their wrapped ids give the same hash code.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null)
            {
                var other = (UnitCategory)obj;
                return GetHashCode() == other.GetHashCode();
            }

            return false;
        }

        public override int GetHashCode() => RevitUnit.GetHashCode();
        /// <summary>
        /// Both helpers pass y through Equals, which boxes it and compares hash codes.
        /// </summary>
        public static bool IsEqual(UnitCategory x, UnitCategory y) => x.Equals(y);
        public static bool IsNotEqual(UnitCategory x, UnitCategory y) => !IsEqual(x, y);
    }
}
