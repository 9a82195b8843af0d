/*
 * Holds three scope-name string constants; the struct carries no instance state.
 */
namespace alleBex
{
	internal struct ApplicationTargets
	{
		public const string GlobalScope = "Global";

		public const string RevitScope = "Revit";

		public const string StringScope = "String";
	}
}
