/*
 * Holds one hanger specification: service, material, size, spacing and distances, plus a hanger
 * type with an optional insulation variant. The display properties pass text through a helper in
 * both directions, while the raw names are what XML serialization writes. The change tracker is
 * created with BuildDisplayExpression, which returns the caption of the first required field that
 * is missing or not positive.
 */
using alleBex.Core.Revit.UI;
using System;
using System.Xml.Serialization;

using Talnelia.Autodesk.Revit.PublicDefinitions;

namespace alleBex.Mechanical.Revit.HangerPlacement {
    [Serializable]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    public class HangerSpecificationData : IStatusProvider {
#region Private Members
        /// <summary>
        /// NonSerialized keeps the tracker out of binary serialization, and readonly means only the
        /// constructor sets it.
        /// </summary>
        [NonSerialized]
        private readonly ChangeTracker _statusInfo;
#endregion

#region Constructors
        public HangerSpecificationData() {
            _statusInfo = new ChangeTracker(true, BuildDisplayExpression);
        }
#endregion

#region Public Properties
        public PartCutType PartCutTypeIndex { get; set; }

        /// <summary>
        /// XmlIgnore leaves ServiceName as the only serialized copy of this value.
        /// </summary>
        [XmlIgnore]
        public string ServiceNameDisplay {
            get { return HangerConfigurationData.ToNullIfWhiteSpace(ServiceName, true); }
            set { ServiceName = HangerConfigurationData.ToNullIfWhiteSpace(value, false); }
        }
        public string ServiceName { get; set; }
        [XmlIgnore]
        public string MaterialNameDisplay {
            get { return HangerConfigurationData.ToNullIfWhiteSpace(MaterialName, true); }
            set { MaterialName = HangerConfigurationData.ToNullIfWhiteSpace(value, false); }
        }
        public string MaterialName { get; set; }
        public double Size { get; set; }
        public double Spacing { get; set; }
        public double EndDistance { get; set; }
        public double JointDistance { get; set; }
        public double BranchDistance { get; set; }

        public string HangerType { get; set; }
        public string HangerWithInsulationType { get; set; }
        internal bool HangerWithInsulationIsDefined {
            get { return HangerWithInsulationType.IsNullOrEmpty() == false; }
        }
        /// <summary>
        /// The insulation type wins whenever it is non-empty. For example, HangerType "A" with an
        /// empty HangerWithInsulationType yields "A".
        /// </summary>
        internal string GetEffectiveHangerType() {
            return HangerWithInsulationIsDefined ? HangerWithInsulationType : HangerType;
        }

        public ChangeTracker StatusInfo => _statusInfo;
#endregion
#region Private Methods
        /// <summary>
        /// Checks run in a fixed order and return the first failure's caption, so Size 0 with an
        /// empty MaterialName reports MaterialName. JointDistance and BranchDistance are not
        /// checked, and null means every checked field passed.
        /// </summary>
        internal string BuildDisplayExpression() {
            if(ServiceName.IsNullOrEmpty())     return GridColumnHelpers.ResolveColumnCaption(this, x => x.ServiceName);
            if(MaterialName.IsNullOrEmpty())    return GridColumnHelpers.ResolveColumnCaption(this, x => x.MaterialName);
            if(HangerType.IsNullOrEmpty())      return GridColumnHelpers.ResolveColumnCaption(this, x => x.HangerType);
            if(Size <= 0)                       return GridColumnHelpers.ResolveColumnCaption(this, x => x.Size);
            if(Spacing <= 0)                    return GridColumnHelpers.ResolveColumnCaption(this, x => x.Spacing);
            if(EndDistance <= 0)                return GridColumnHelpers.ResolveColumnCaption(this, x => x.EndDistance);
            return null;
        }
        /// <summary>
        /// Returns true when no caption was produced, meaning every checked field passed.
        /// </summary>
        internal bool HasDisplayExpression() => BuildDisplayExpression().IsNullOrEmpty();
#endregion
    }
}
