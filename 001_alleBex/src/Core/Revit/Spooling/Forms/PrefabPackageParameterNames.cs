namespace alleBex.Core.Revit.Spooling.Forms
{
    /// <summary>
    /// The parameters that carry a package's own values; they are not offered for building names.
    /// </summary>
    internal static class PrefabPackageParameterNames
    {
        public const string PackageId = PackageController.PackageIdParameter;

        public const string PackageLevel = PackageController.PackageLevelParameter;

        public const string PackageCondition = PackageController.PackageConditionParameter;

        public const string PackageStatus = PackageController.PackageStatusParameter;
    }
}
