using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Plumbing;
using alleBex.Core.Revit.QuickTools;
using Xunit;
using SpacingInfo = alleBex.AlignmentHelpers.ElementSpacingInfo;

namespace alleBex.Tests
{
    /// <summary>
    /// Routing: the offset and alignment geometry (OffsetResolver, behind the offset and
    /// local alignment commands), the swap's move, level assignment and run alignment to a line.
    /// </summary>
    public class RoutingTests
    {
        private static readonly Plane Floor = Plane.CreateByNormalAndOrigin(XYZ.BasisZ, XYZ.Zero);

        /// <summary>A straight pipe; with a radius it gets round end connectors (its size is then known).</summary>
        private static Pipe AddPipe(Document document, XYZ start, XYZ end, double radius = 0)
        {
            var pipe = new Pipe();
            document.AddElement(pipe);
            if (radius > 0)
            {
                XYZ direction = (end - start).Normalize();
                foreach ((XYZ origin, XYZ facing) in new[] { (start, direction.Negate()), (end, direction) })
                {
                    Connector connector = pipe.ConnectorManager.AddConnector(origin, facing);
                    connector.Shape = ConnectorProfileType.Round;
                    connector.Radius = radius;
                }
            }

            pipe.Location = new LocationCurve(Line.CreateBound(start, end));
            return pipe;
        }

        private static string Text(XYZ p) => FormattableString.Invariant($"({p.X:0.###},{p.Y:0.###},{p.Z:0.###})");

        private static string Path(Element element)
        {
            Curve curve = ((LocationCurve)element.Location).Curve;
            return Text(curve.GetEndPoint(0)) + "-" + Text(curve.GetEndPoint(1));
        }

        /// <summary>The pipes of the document, each as its line, in the order they were made.</summary>
        private static string Runs(Document document) =>
            string.Join(" ", new FilteredElementCollector(document).OfClass(typeof(Pipe)).Select(Path));

        [Theory]
        // A section in the middle moves to the left of the way from the picked point to the edge,
        // with a 45° leg at each end.
        [InlineData(2, 0, 5, 15.0, 45, "(0,0,0)-(5,0,0) (5,0,0)-(7,2,0) (7,2,0)-(13,2,0) (13,2,0)-(15,0,0) (15,0,0)-(20,0,0)")]
        // Picked the other way round, left is the other side.
        [InlineData(2, 0, 15, 5.0, 45, "(0,0,0)-(5,0,0) (5,0,0)-(7,-2,0) (7,-2,0)-(13,-2,0) (13,-2,0)-(15,0,0) (15,0,0)-(20,0,0)")]
        // Without an edge the section runs to the nearer end, which moves with it: one jog, square
        // to the curve at a right angle.
        [InlineData(0, 3, 15, null, 90, "(0,0,0)-(15,0,0) (15,0,0)-(15,0,3) (15,0,3)-(20,0,3)")]
        public void OffsetSplitsTheCurveAndMovesTheSection(double horizontal, double vertical, double pointX, double? edgeX, double angle, string expected)
        {
            var document = new Document();
            Pipe pipe = AddPipe(document, XYZ.Zero, new XYZ(20, 0, 0));
            var resolver = new OffsetResolver(document, null, angle * Math.PI / 180);

            EquatableItem result = resolver.CreateOffset(pipe, horizontal, 1, vertical, new XYZ(pointX, 0, 0),
                edgeX.HasValue ? new XYZ(edgeX.Value, 0, 0) : null, Floor, true);

            Assert.Equal(RunStatus.Success, result.Status);
            Assert.Equal(expected, Runs(document));
        }

        [Theory]
        [InlineData(0, 5, 15, "ConfigError")]             // no fitting turns by 0°
        [InlineData(100, 5, 15, "ConfigError")]           // nor by more than a right angle
        [InlineData(90, 0.2, 10, "OtherFailure")]         // the piece kept before the section holds no fitting
        [InlineData(45, 5, 6, "TryDifferentAngle")]       // the 45° legs eat the section; a steeper angle would do
        [InlineData(90, 5, 5.3, "RunOutOfAngle")]         // shorter than the pipe is wide at any angle
        public void OffsetThatCannotBeMadeIsRefusedAndLeavesTheCurve(double angle, double pointX, double edgeX, string expected)
        {
            var document = new Document();
            Pipe pipe = AddPipe(document, XYZ.Zero, new XYZ(20, 0, 0), 0.25);
            var resolver = new OffsetResolver(document, null, angle * Math.PI / 180);

            EquatableItem result = resolver.CreateOffset(pipe, 2, 1, 0, new XYZ(pointX, 0, 0), new XYZ(edgeX, 0, 0), Floor, true);

            Assert.Equal(expected, result.Status.ToString());
            Assert.Equal(pipe.Id.ToString(), result.Message);
            Assert.Equal("(0,0,0)-(20,0,0)", Runs(document));
        }

        [Theory]
        // Onto the other run's axis, or keeping the offset on the side the run comes from.
        [InlineData(0, 0, 0.0, true, "Success", "(0,0,0)-(10,0,0)")]
        [InlineData(0, 0, 1.0, true, "Success", "(0,1,0)-(10,1,0)")]
        // The view's plane is the floor: the part of the move across it is dropped, or refused.
        [InlineData(0, 2, 0.0, true, "Success", "(0,0,2)-(10,0,2)")]
        [InlineData(0, 2, 0.0, false, "OtherFailure", "(0,3,2)-(10,3,2)")]
        // Runs that are not parallel cannot be aligned.
        [InlineData(1, 0, 0.0, true, "TryDifferentAngle", "(0,3,0)-(10,3,0)")]
        public void AlignmentMovesTheRunOntoTheOtherRunsAxis(double skew, double z, double offset, bool inPlaneOnly, string expected, string expectedLine)
        {
            var document = new Document();
            Pipe target = AddPipe(document, XYZ.Zero, new XYZ(10, skew, 0));
            Pipe run = AddPipe(document, new XYZ(0, 3, z), new XYZ(10, 3, z));
            var resolver = new OffsetResolver(document, null, Math.PI / 4);

            EquatableItem result;
            using (var transaction = new Transaction(document, "Align"))
            {
                transaction.Start();
                result = !resolver.CanAlign(run, target, Math.PI / 4) ? resolver.GetFailure() : resolver.CheckPlane(Floor, inPlaneOnly);
                if (result.Status == RunStatus.Success)
                {
                    result = resolver.Align(offset, null);
                }

                transaction.Commit();
            }

            Assert.Equal(expected, result.Status.ToString());
            Assert.Equal(expectedLine, Path(run));
        }

        [Fact]
        public void SwapMovesEachElementToTheOthersPlace()
        {
            var document = new Document();
            var first = new FamilyInstance { Location = new LocationPoint(new XYZ(1, 2, 0)) };
            var second = new FamilyInstance { Location = new LocationPoint(new XYZ(5, -1, 3)) };
            document.AddElement(first);
            document.AddElement(second);

            // The command's move of the two picked elements (RouteCommand.ElementMove).
            Type moveType = typeof(RouteCommand).GetNestedType("ElementMove", BindingFlags.NonPublic);
            object move = Activator.CreateInstance(moveType);
            moveType.GetField("MovedElement").SetValue(move, first);
            moveType.GetField("PairedElement").SetValue(move, second);
            moveType.GetField("Offset").SetValue(move, new XYZ(5, -1, 3) - new XYZ(1, 2, 0));
            moveType.GetMethod("ApplyMove", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(move, null);

            Assert.Equal("(5,-1,3)", Text(((LocationPoint)first.Location).Point));
            Assert.Equal("(1,2,0)", Text(((LocationPoint)second.Location).Point));
        }

        private static Parameter AddParameter(Element element, BuiltInParameter id, StorageType type, object value, bool readOnly = false)
        {
            var parameter = new Parameter(new InternalDefinition(id.ToString(), id), type);
            if (value is ElementId elementId) parameter.Set(elementId); else parameter.Set((double)value);
            parameter.IsReadOnly = readOnly;
            element.Parameters.Insert(parameter);
            return parameter;
        }

        [Theory]
        // Without an offset the element keeps its height: 4 above a level at 0 is -6 below one at 10.
        [InlineData("family", true, null, -6.0)]
        [InlineData("family", true, 1.5, 1.5)]
        // An old level the command did not list counts as the new one: the offset stays.
        [InlineData("family", false, null, 4.0)]
        // A fixed family level gives way to the MEP curve's level parameter.
        [InlineData("curve", true, null, -6.0)]
        // An element whose only level is fixed is not assigned.
        [InlineData("fixed", true, null, 4.0)]
        public void AssignLevelPutsTheElementOnTheLevel(string kind, bool oldLevelListed, double? offset, double expectedOffset)
        {
            var document = new Document();
            Level oldLevel = Level.Create(document, 0);
            Level newLevel = Level.Create(document, 10);
            AssignLevelButton.LevelInfoLookup = (oldLevelListed ? new[] { oldLevel, newLevel } : new[] { newLevel })
                .ToDictionary(level => level.Id, level => (level, level.Elevation));
            var element = new FamilyInstance();
            document.AddElement(element);
            Parameter level = AddParameter(element, BuiltInParameter.FAMILY_LEVEL_PARAM, StorageType.ElementId, oldLevel.Id, kind != "family");
            Parameter height = AddParameter(element, BuiltInParameter.INSTANCE_FREE_HOST_OFFSET_PARAM, StorageType.Double, 4.0);
            if (kind == "curve")
            {
                level = AddParameter(element, BuiltInParameter.RBS_START_LEVEL_PARAM, StorageType.ElementId, oldLevel.Id);
                height = AddParameter(element, BuiltInParameter.RBS_OFFSET_PARAM, StorageType.Double, 4.0);
            }

            object assigned = typeof(AssignLevelButton).GetMethod("AssignToLevel", BindingFlags.Static | BindingFlags.NonPublic)
                .Invoke(null, new object[] { element, newLevel, offset });

            Assert.Equal(kind != "fixed", assigned);
            Assert.Equal(kind != "fixed" ? newLevel.Id : oldLevel.Id, level.AsElementId());
            Assert.Equal(expectedOffset, height.AsDouble(), 9);
        }

        [Theory]
        // Top alignment sets the run on the line, bottom alignment hangs it under the line.
        [InlineData(true, 10.5)]
        [InlineData(false, 9.5)]
        public void RunAlignedToALineMovesUpOrDownOnly(bool alignToTop, double expectedZ)
        {
            var document = new Document();
            Pipe run = AddPipe(document, new XYZ(0, 0, 2), new XYZ(10, 0, 2));
            var info = new SpacingInfo { ElementId = run.Id, OriginPoint = new XYZ(0, 0, 2), Direction = XYZ.BasisX, DistanceFromOriginToTopOrBottom = 0.5 };

            info.ProjectElementToLine(Line.CreateUnbound(new XYZ(5, 3, 10), XYZ.BasisY), document, alignToTop, false);

            Assert.Equal(Text(new XYZ(0, 0, expectedZ)) + "-" + Text(new XYZ(10, 0, expectedZ)), Path(run));
        }
    }
}
