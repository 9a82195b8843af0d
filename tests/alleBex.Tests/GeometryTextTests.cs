/*
 * Checks the colon-separated text form of a transform (origin, three axis vectors and scale): it
 * is read into the parts and written back unchanged.
 */
using System;
using Brimeto.Library.Data.Geometry;
using Xunit;

namespace alleBex.Tests
{
    public class GeometryTextTests
    {
        [Fact]
        public void TransformTextReadsEachPartAndWritesTheSameTextBack()
        {
            // Each vector part holds x;y;z, and "1.5" and "-2" come back in the same form, so the
            // round trip compares equal.
            const string text = "1.5;-2;0:1;0;0:0;1;0:0;0;1:2";

            var transform = new Transform(text);

            Assert.Equal(1.5, transform.Origin.X);
            Assert.Equal(-2, transform.Origin.Y);
            Assert.Equal(1, transform.VectorX.X);
            Assert.Equal(1, transform.VectorY.Y);
            Assert.Equal(1, transform.VectorZ.Z);
            Assert.Equal(2, transform.Scale);
            Assert.Equal(text, transform.ToString());
        }

        [Theory]
        [InlineData("0;0;0:1;0;0:0;1;0:0;0;1")]
        [InlineData("0;0;0:1;0;0:0;1;0:0;0;1:1:1")]
        [InlineData("0;0:1;0;0:0;1;0:0;0;1:1")]
        public void TextWithTheWrongNumberOfPartsIsRefused(string text)
        {
            // Four parts, six parts, or an origin with only two numbers all throw
            // InvalidCastException.
            Assert.Throws<InvalidCastException>(() => new Transform(text));
        }
    }
}
