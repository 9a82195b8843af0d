using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Autodesk.Revit.DB;
using Xunit;

namespace alleBex.Tests
{
    /// <summary>
    /// Points and sheets: how layout points are numbered and which point type is placed,
    /// and the scale a view takes to fit its frame on a sheet.
    /// </summary>
    public class PointsViewsTests
    {
        [Theory]
        // A new number counts the trailing number up at its width, past the numbers taken.
        [InlineData("A9", true, "A10", "A11", true)]
        [InlineData("007", true, "", "008", false)]
        // The number asked for is kept while it is free; a taken or missing one gets a number.
        [InlineData("B2", false, "B3", "B2", false)]
        [InlineData("P", false, "P", "P1", true)]
        [InlineData(null, false, "", "1", true)]
        public void PointNumbersAreUniqueAmongThePoints(string number, bool forceNew, string taken, string expected, bool expectedRenamed)
        {
            var names = new List<string>(taken.Split(' ').Where(name => name.Length > 0));

            (string name, bool renamed) = LayoutPointHelper.ResolveUniqueName(number, names, forceNew);

            Assert.Equal(expected, name);
            Assert.Equal(expectedRenamed, renamed);
            // The number is taken now: the next point placed in the same run sees it.
            Assert.Contains(expected, names);
        }

        private static FamilySymbol AddType(Document document, string familyName, string typeName)
        {
            var family = new Family { Name = familyName };
            var symbol = new FamilySymbol { Name = typeName };
            document.AddElement(family);
            document.AddElement(symbol);
            family.AddSymbol(symbol);
            return symbol;
        }

        [Theory]
        // A type of the layout point family (null here) wins over another family's type of the same name.
        [InlineData("Standard", null)]
        [InlineData("Survey", null)]
        // "Family: Type" names the family.
        [InlineData("Generic: Standard", "Generic")]
        public void PointTypeIsFoundByNamePreferringTheLayoutPointFamily(string name, string expectedFamily)
        {
            expectedFamily = expectedFamily ?? LayoutPointHelper.LayoutPointFamilyName;
            var document = new Document();
            AddType(document, "Generic", "Standard");
            AddType(document, LayoutPointHelper.LayoutPointFamilyName, "Standard");
            AddType(document, LayoutPointHelper.LayoutPointFamilyName, "Survey");

            FamilySymbol symbol = LayoutPointHelper.FindFamilySymbol(document, name, out string message);

            Assert.Equal(expectedFamily, symbol.FamilyName);
            Assert.Null(message);
        }

        [Theory]
        [InlineData("P-100", true)]
        [InlineData("   ", false)]
        [InlineData("A:1", false)]
        [InlineData("Grid[3]", false)]
        public void PointValuesRefuseBlankTextAndCharactersRevitRefuses(string value, bool expected)
        {
            Assert.Equal(expected, LayoutPointHelper.IsBlankName(value));
        }

        [Theory]
        // A frame 4 wide and 2 high: a box 10 by 4 is limited by its width (10/4 of scale 50),
        // a box 4 by 4 by its height (4/2); the scale rounds up so the view stays inside.
        [InlineData(10, 4, 50, 125)]
        [InlineData(4, 4, 50, 100)]
        [InlineData(3, 1, 96, 72)]
        [InlineData(4.1, 1, 100, 103)]
        public void ViewScaleMakesTheCropBoxFitItsFrameOnTheSheet(double boxWidth, double boxHeight, int scale, int expected)
        {
            var view = new View3D { Scale = scale, CropBox = new BoundingBoxXYZ { Min = new XYZ(-1, 2, 0), Max = new XYZ(-1 + boxWidth, 2 + boxHeight, 5) } };
            var placement = new View3DCreator();
            typeof(ViewportPlacement).GetProperty("Width", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(placement, 4.0);
            typeof(ViewportPlacement).GetProperty("Height", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(placement, 2.0);

            Assert.Equal(expected, placement.ComputeScalePercent(view));
        }
    }
}
