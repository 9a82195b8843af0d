/*
 * Tests hanger logic: a command run with nothing picked, layout choice by profile, height
 * rounding, rod-size lookup, validation of rod embed and specification settings, picking a
 * specification for a part, part sizing, and obstruction filtering. Private members are reached by
 * reflection, so renaming them breaks these tests only at run time.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using alleBex.Core.Revit.HangerPlacement;
using alleBex.Mechanical.Revit.HangerPlacement;
using Xunit;

namespace alleBex.Tests
{
    /// <summary>Hangers.</summary>
    public class HangersTests
    {
        /// <summary>
        /// Calls the non-public ExecuteCommand as the host would, with an application whose active
        /// UIDocument wraps the given document, an empty message and an empty element set; an
        /// exception thrown inside arrives as TargetInvocationException.
        /// </summary>
        private static Result RunBehindGate(ExternalCommandBase command, Document document)
        {
            var application = new UIApplication { ActiveUIDocument = new UIDocument(document) };
            MethodInfo execute = typeof(ExternalCommandBase).GetMethod("ExecuteCommand", BindingFlags.NonPublic | BindingFlags.Instance);
            return (Result)execute.Invoke(command, new object[] { new ExternalCommandData { Application = application }, "", new ElementSet() });
        }

        [Fact]
        public void RodEmbedPlacementEndsCancelledWhenNoHangerIsPicked()
        {
            var document = new Document();

            // With nothing picked in an empty document, the command returns Cancelled and must
            // leave the document unmodified.
            Assert.Equal(Result.Cancelled, RunBehindGate(new RodEmbedPlacementCommand(), document));
            Assert.False(document.IsModified);
        }

        [Theory]
        [InlineData(0, typeof(TrapezeHangerPlacement))]
        [InlineData(1, typeof(RodHangerLayout))]
        public void HangerProfileContentChoosesTheLayout(int content, Type layout)
        {
            // 0 and 1 are cast to HangerContentSelection; 0 gives the trapeze placement and 1 the
            // rod layout.
            var profile = new HangerFamiliesConfigurationProfile { HangerContent = (HangerContentSelection)content };

            Func<HangerPlacementBase> factory = RodHangerLayout.SelectFactory(profile);

            Assert.IsType(layout, factory());
            // A second call for the same profile returns the very same delegate, not merely an
            // equal new one.
            Assert.Same(factory, RodHangerLayout.SelectFactory(profile));
        }

        [Theory]
        [InlineData(1.37, 0.25, 1.25)]
        [InlineData(1.40, 0.25, 1.5)]
        [InlineData(1.37, 0.0, 1.37)]
        public void TrapezeHeightsRoundToTheFamilyIncrement(double value, double increment, double rounded)
        {
            // Rounds to the nearest step: 1.37/0.25 is 5.48, so 5 steps, 1.25; 1.40 gives 5.6, so
            // 1.5; a zero step returns the value as it is.
            MethodInfo round = typeof(TrapezeRodCalculator).GetMethod("RoundToIncrement", BindingFlags.NonPublic | BindingFlags.Static);

            Assert.Equal(rounded, (double)round.Invoke(null, new object[] { value, increment }), 9);
        }

        [Theory]
        [InlineData(0.25, RodEmbedRodSize.FourthOfAnInch)]
        [InlineData(0.375, RodEmbedRodSize.ThreeEighthsOfAnInch)]
        [InlineData(0.875, RodEmbedRodSize.SevenEighthsOfAnInch)]
        [InlineData(1.25, RodEmbedRodSize.OneAndAFourthOfAnInch)]
        [InlineData(2.5, RodEmbedRodSize.TwoAndAHalfInches)]
        public void RodDiametersInFeetFindTheirRodSize(double inches, RodEmbedRodSize size)
        {
            // Keys are decimals built from diameters in feet: 3/8 in is 0.03125 ft, and the lookup
            // still hits with 0.0001 ft added, so ToDecimalKey maps that sum to the table's key.
            Dictionary<decimal, RodEmbedRodSize> table = RodSizeCatalog.BuildRodSizeTable();

            Assert.Equal(11, table.Count);
            Assert.Equal(size, table[RodSizeCatalog.ToDecimalKey(inches / 12 + 0.0001)]);
        }

        [Theory]
        [InlineData(null, RodEmbedRodSize.HalfOfAnInch, "F", "T", "p", "Name is required.")]
        [InlineData("E", RodEmbedRodSize.NA, "F", "T", "p", "RodSize is required.")]
        [InlineData("E", RodEmbedRodSize.HalfOfAnInch, "", "T", "p", "FamilyName is required.")]
        [InlineData("E", RodEmbedRodSize.HalfOfAnInch, "F", null, "p", "FamilyTypeName is required.")]
        [InlineData("E", RodEmbedRodSize.HalfOfAnInch, "F", "T", "", "FamilyFilePathValue is required.")]
        [InlineData("E", RodEmbedRodSize.HalfOfAnInch, "F", "T", "p", null)]
        public void RodEmbedReportsItsFirstMissingSetting(string name, RodEmbedRodSize size, string family, string type, string path, string message)
        {
            var rodEmbed = new RodEmbedData { Name = name, RodSize = size, FamilyName = family, FamilyTypeName = type, FamilyFilePathValue = path };

            // Reports the first missing setting in the order Name, RodSize, FamilyName,
            // FamilyTypeName, FamilyFilePathValue; null and empty text both count as missing, NA
            // counts as no size, and a complete record gives null.
            Assert.Equal(message, rodEmbed.BuildChangeKey());
        }

        [Fact]
        public void RodEmbedSizeIsChosenByItsShownText()
        {
            // The descriptions are static, so this assignment stays in place for every later test
            // in the same run.
            RodEmbedData.RodEmbedRodSizeDescriptions = new Dictionary<RodEmbedRodSize, string>
            {
                [RodEmbedRodSize.ThreeEighthsOfAnInch] = "3/8\"",
                [RodEmbedRodSize.HalfOfAnInch] = "1/2\"",
            };
            // Setting the shown text looks the size up by its description; text absent from the
            // table, like 9 inches below, gives NA.
            var rodEmbed = new RodEmbedData { RodSizeDisplay = "1/2\"" };

            Assert.Equal(RodEmbedRodSize.HalfOfAnInch, rodEmbed.RodSize);
            rodEmbed.RodSize = RodEmbedRodSize.ThreeEighthsOfAnInch;
            Assert.Equal("3/8\"", rodEmbed.RodSizeDisplay);
            rodEmbed.RodSizeDisplay = "9\"";
            Assert.Equal(RodEmbedRodSize.NA, rodEmbed.RodSize);
        }

        [Theory]
        [InlineData(null, "M", "H", 1, 8, 2, "ServiceName")]
        [InlineData("S", "", "H", 1, 8, 2, "MaterialName")]
        [InlineData("S", "M", null, 1, 8, 2, "HangerType")]
        [InlineData("S", "M", "H", 0, 8, 2, "Size")]
        [InlineData("S", "M", "H", 1, -8, 2, "Spacing")]
        [InlineData("S", "M", "H", 1, 8, 0, "EndDistance")]
        [InlineData("S", "M", "H", 1, 8, 2, null)]
        public void HangerSpecificationReportsItsFirstMissingSetting(string service, string material, string hanger, double size, double spacing, double end, string missing)
        {
            var specification = new HangerSpecificationData { ServiceName = service, MaterialName = material, HangerType = hanger, Size = size, Spacing = spacing, EndDistance = end };

            // Checks run in the order ServiceName, MaterialName, HangerType, Size, Spacing,
            // EndDistance; a zero size, a negative spacing and a zero end distance count as
            // missing, and HasDisplayExpression is true exactly when nothing is missing.
            Assert.Equal(missing, specification.BuildDisplayExpression());
            Assert.Equal(missing == null, specification.HasDisplayExpression());
        }

        [Theory]
        [InlineData("Clevis", null, "Clevis")]
        [InlineData("Clevis", "Shield", "Shield")]
        public void InsulatedHangerTypeWinsWhenDefined(string hanger, string insulated, string effective)
        {
            // The insulated type replaces the plain one only when it is not null.
            Assert.Equal(effective, new HangerSpecificationData { HangerType = hanger, HangerWithInsulationType = insulated }.GetEffectiveHangerType());
        }

        [Theory]
        [InlineData("CHW", 0.75, 0, "chw-1")]
        [InlineData("HW", 0.75, 0, "any-1")]
        [InlineData("CHW", 1.5, 0, "any-2")]
        [InlineData("CHW", 3.0, 0, null)]
        [InlineData("CHW", 0.4, 1, "cut2")]
        public void PartsGetTheSmallestFittingSpecificationOfTheirService(string service, double size, int cutType, string hanger)
        {
            // An entry without a service fits any service; "chw" matches "CHW" without regard to
            // case and, at equal size, wins over the service-free entry; steel-1 is not picked for
            // the copper parts, even where its size ties with any-1.
            var configuration = new HangerConfigurationData
            {
                HangerSpecification = new[]
                {
                    new HangerSpecificationData { Size = 2.0, HangerType = "any-2" },
                    new HangerSpecificationData { Size = 1.0, HangerType = "any-1" },
                    new HangerSpecificationData { Size = 1.0, ServiceName = "chw", HangerType = "chw-1" },
                    new HangerSpecificationData { Size = 1.0, MaterialName = "Steel", HangerType = "steel-1" },
                    new HangerSpecificationData { Size = 0.5, PartCutTypeIndex = (PartCutType)1, HangerType = "cut2" },
                },
            };

            // A part takes the smallest entry at or above its own size: 0.75 gets a 1.0 entry, 1.5
            // gets the 2.0 one, and 3.0 exceeds every entry, giving null.
            Assert.Equal(hanger, configuration.GetHangerSpecification("Copper", service, (PartCutType)cutType, size)?.HangerType);
        }

        [Theory]
        [InlineData(0.5, "", false, 0.5)]
        [InlineData(0.0, "12\"x8\"", false, 1.0)]
        [InlineData(0.0, "12\"x8\"", true, 20.0 / 12)]
        [InlineData(0.0, "", false, 0.0)]
        public void PartSizeIsTheDiameterOrTheRectangleSide(double diameter, string size, bool halfPerimeter, double feet)
        {
            var configuration = new HangerConfigurationData { UseHalfPerimiter = halfPerimeter };

            // A set diameter is used as it is; otherwise the size text is read in inches:
            // "12\"x8\"" gives 1.0 ft, or with the half perimeter (12+8)/12 ft; neither gives 0.
            Assert.Equal(feet, configuration.GetPartSize(new FabricationPart { Diameter = diameter, Size = size }), 9);
        }

        [Theory]
        [InlineData("Ducts", "", "", true)]
        [InlineData("pipes", "", "", false)]
        [InlineData("Ducts", "Unistrut", "", false)]
        [InlineData("Ducts", "", "Beam W12", false)]
        public void IgnoredCategoriesFamiliesAndTypesAreNoCollision(string category, string family, string name, bool obstruction)
        {
            // Entries are trimmed and matched without regard to case against the category, the
            // symbol's family name and the element name; the blank entry does not make empty names
            // match, so a plain duct stays an obstruction.
            var configuration = new HangerConfigurationData { IgnoresList = new[] { "Pipes", " ", "unistrut", " beam w12 " } };
            var element = new FamilyInstance { Category = new Category { Name = category }, Symbol = new FamilySymbol { FamilyName = family }, Name = name };

            Assert.Equal(obstruction, configuration.IsObstruction(element));
        }
    }
}
