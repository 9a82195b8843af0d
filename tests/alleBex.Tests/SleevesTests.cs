/*
 * Drives the rules the sleeve and clash jobs rest on without running the full commands: a pick
 * projected onto a run, the face-pick command, obstruction offset points, stored settings read
 * back, and the issue list for rules that cannot place.
 */
using System;
using System.IO;
using System.Reflection;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using alleBex.Core.Revit.Sleeves;
using Xunit;

namespace alleBex.Tests
{
    /// <summary>
    /// Sleeves and clashes. The sleeve commands themselves start with a SleeveBuilder, and the
    /// clash colouring with RevitExtensions2, whose type initializer fails in this build (its
    /// hidden enum keys all read as 0), so the tests take the rules those jobs rest on.
    /// </summary>
    public class SleevesTests
    {
        /// <summary>
        /// Runs a command through the base class's non-public ExecuteCommand, passing command data
        /// for the given application, an empty message and an empty element set.
        /// </summary>
        private static Result Execute(IExternalCommand command, UIApplication application)
        {
            MethodInfo execute = typeof(ExternalCommandBase).GetMethod("ExecuteCommand", BindingFlags.NonPublic | BindingFlags.Instance);
            return (Result)execute.Invoke(command, new object[] { new ExternalCommandData { Application = application }, "", new ElementSet() });
        }

        [Fact]
        public void AManualSleeveGoesWhereThePickIsTakenOntoTheRun()
        {
            var run = new Element { Location = new LocationCurve(Line.CreateBound(XYZ.Zero, new XYZ(10, 0, 0))) };
            new Document().AddElement(run);

            // The picked point (3,4,5) is projected onto the run's line along X, which gives
            // (3,0,0).
            XYZ point = ManualSleevesCommand.GetReferencePoint(run, new Reference(run) { GlobalPoint = new XYZ(3, 4, 5) });

            Assert.True(point.IsAlmostEqualTo(new XYZ(3, 0, 0)), point.ToString());
        }

        [Fact]
        public void ACancelledFacePickLeavesTheViewsWorkPlaneAsItWas()
        {
            var document = new Document();
            var view = new ViewPlan { Name = "Level 1" };
            document.AddElement(view);
            document.ActiveView = view;
            var application = new UIApplication { ActiveUIDocument = new UIDocument(document) };

            // The command still reports Succeeded, and the plan view gets no sketch plane and no
            // shown work plane.
            Assert.Equal(Result.Succeeded, Execute(new PlanarFaceSelectCommand(), application));
            Assert.Null(view.SketchPlane);
            Assert.False(view.IsActiveWorkPlaneShown);
        }

        [Theory]
        [InlineData(true, 2, 3, 10)]
        [InlineData(false, 2, 0, 10)]
        public void AnObstructionOffsetMovesAlongTheRunAndAcrossItsOffsetLine(bool withOffsetLine, double x, double y, double z)
        {
            var offset = new BeamOffset(new XYZ(0, 0, 10), withOffsetLine ? Line.CreateBound(XYZ.Zero, new XYZ(0, 5, 0)) : null, 0.5);

            // From origin (0,0,10), Stretch 2 moves along the run direction X and Movement 3 along
            // the offset line's direction Y, which gives (2,3,10); without an offset line only the
            // move along the run applies, which gives (2,0,10).
            XYZ point = offset.GetOffsetPoint(new RodState { Stretch = 2, Movement = 3 }, XYZ.BasisX);

            Assert.True(point.IsAlmostEqualTo(new XYZ(x, y, z)), point.ToString());
        }

        [Fact]
        public void StoredSleeveSettingsReadBackWithEachRuleLinkedToItsBoxOutRule()
        {
            var settings = new SleevesConfigurationData
            {
                BoxOutPlacementDefinitions = new[] { new BoxOutPlacementDefinition { RuleName = "Large ducts", IncrementWidthValue = 0.25 } },
                SleevePlacementDefinitions = new[] { new SleevePlacementDefinition { SleeveFamilyName = "Pipe Sleeve", BoxOutRuleName = "Large ducts" } },
            };

            // Reading the serialized data back resolves the sleeve rule's BoxOutRuleName to the
            // read box-out rule itself, the same instance.
            var read = LibraryDataFactory.Create<SleevesConfigurationData>(settings.SerializedData, false, false);

            Assert.Same(read.BoxOutPlacementDefinitions[0], read.SleevePlacementDefinitions[0].BoxOutDefinition);
            Assert.Equal(0.25, read.SleevePlacementDefinitions[0].BoxOutDefinition.IncrementWidthValue);
        }

        [Fact]
        public void RulesThatCannotPlaceAreReportedUnderTheHeading()
        {
            // An empty family file in a temp folder, named through an environment variable, lets
            // the first rule's %T3_SLEEVE_FAMILIES% path resolve, so that rule is reported only
            // for its unknown box-out rule name.
            string folder = Path.Combine(Path.GetTempPath(), "t3-sleeve-families");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "Round Sleeve.rfa"), "");
            Environment.SetEnvironmentVariable("T3_SLEEVE_FAMILIES", folder);
            var settings = new SleevesConfigurationData
            {
                SleevePlacementDefinitions = new[]
                {
                    new SleevePlacementDefinition { SleeveFamilyName = "Round Sleeve", SleeveFamilyFilePath = "%T3_SLEEVE_FAMILIES%/Round Sleeve.rfa", BoxOutRuleName = "Missing rule" },
                    new SleevePlacementDefinition { SleeveFamilyName = "Square Sleeve", SleeveFamilyFilePath = "/nowhere/Square Sleeve.rfa" },
                },
                BoxOutPlacementDefinitions = new[] { new BoxOutPlacementDefinition { RuleName = "Walls", FamilyName = "Box Out" } },
            };

            Assert.True(settings.TryGetIssues(new Document(), out string[] issues));
            // The second rule's file does not exist, so it is reported as its family name and a
            // colon, and the box-out rule is listed with its rule and family names. Settings with
            // no rules give no issues and return false.
            Assert.Equal(new[] { "Missing rule", "Square Sleeve : ", "Walls : Box Out : " }, issues);
            Assert.False(new SleevesConfigurationData().TryGetIssues(new Document(), out _));
        }
    }
}
