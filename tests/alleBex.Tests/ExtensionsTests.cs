/*
 * Exercises shared extension helpers: series naming, rounding to an increment, range checks, a
 * one-pass min/max, and grid column accessors that set properties through expressions.
 */
using Xunit;

namespace alleBex.Tests
{
    public class ExtensionsTests
    {
        [Theory]
        [InlineData("Spool 09", "Spool 10")]
        [InlineData("007", "008")]
        [InlineData("099", "100")]
        [InlineData("Level 9", "Level 10")]
        [InlineData("View", "View1")]
        [InlineData(null, "1")]
        public void NextNameOfASeriesCountsTheTrailingNumberUpAtItsWidth(string name, string next)
        {
            // The trailing number keeps its width while it fits ("09" to "10"), widens on carry
            // ("099" to "100"), and a name without one gets "1" appended; a null name gives "1".
            Assert.Equal(next, name.PadLeftWithSpaces());
        }

        [Theory]
        [InlineData(7.0, 5.0, -1, true, 10.0)]
        [InlineData(7.0, 5.0, -1, false, 5.0)]
        [InlineData(7.5, 5.0, -1, false, 10.0)] // halfway rounds away from zero
        [InlineData(10.0, 5.0, -1, true, 10.0)] // a multiple stays
        [InlineData(0.251, 0.25, 2, true, 0.25)] // pre-rounded to two decimals first
        public void RoundToIncrementRoundsUpOrToTheNearestStep(double value, double increment, int decimals, bool roundUp, double rounded)
        {
            // Seven with step 5 goes up to 10 when rounding up, or to the nearest step, 5,
            // otherwise; 7.5 is halfway and goes to 10; values are compared to nine decimals.
            Assert.Equal(rounded, value.RoundToIncrement(increment, decimals, roundUp), 9);
        }

        [Theory]
        [InlineData(5.0, true, true, 3.0, 20.0, true)]
        [InlineData(5.0, false, false, 12.0, 20.0, false)] // the bound itself only counts inclusively
        [InlineData(0.0, true, true, -5.0, 20.0, false)] // a span enclosing the whole range is not within it
        public void RangeChecksTreatTheBoundsAsAsked(double value, bool inclusive, bool between, double first, double second, bool within)
        {
            Assert.Equal(between, value.IsBetween(0.0, 5.0, inclusive));
            // Against the range 0 to 10, the span 3 to 20 counts as within, while 12 to 20 and -5
            // to 20 do not.
            Assert.Equal(within, NumericExtensions.IsWithinRange(0.0, 10.0, first, second));
        }

        [Fact]
        public void MinMaxFindsBothEndsInOnePassAndAnEmptySequenceGivesDefaults()
        {
            Assert.Equal((-2.5, 9.0), new[] { 3.0, -2.5, 9.0, 0.0 }.MinMax());
            Assert.Equal((0.0, 0.0), new double[0].MinMax());
        }

        private sealed class GridRow
        {
            public int Count { get; set; }
            public GridRow Inner { get; set; }
            public string Name { get; set; }
        }

        [Fact]
        public void GridColumnAccessorsWriteABoxedValueAndANestedProperty()
        {
            // Inner has to exist, since the nested accessor writes Name through it.
            var row = new GridRow { Inner = new GridRow() };

            // An accessor typed object on an int property still writes: the boxed 5 lands in
            // Count.
            GridColumnHelpers.CreatePropertyAccessors<GridRow, object>(r => r.Count).Setter(row, 5);
            GridColumnHelpers.CreatePropertyAccessors<GridRow, string>(r => r.Inner.Name).Setter(row, "A");

            Assert.Equal(5, row.Count);
            Assert.Equal("A", row.Inner.Name);
        }
    }
}
