/*
 * Two standalone helpers. ToBytes turns an Image into a byte array through a conversion call whose
 * result is cast to byte[]. HslToRgb maps a hue, saturation and value triple to three integer
 * colour channels. It picks one of three paths (a value threshold, a gray case or a hue sector),
 * then scales and clamps each channel before truncating it to int.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;

namespace alleBex
{
    internal static class ImageExtensions
    {
        public static byte[] ToBytes(this Image image)
        {
            return ByteArrayCaster.CastToByteArray(
                SingletonHolder0017.Invoke(DuneFalcon.Invoke(),
                    image,
                    TypeResolver.Invoke(ByteArrayTypeAccessor.GetTypeHandle())));
        }

        public static void HslToRgb(
            this double hue,
            double saturation,
            double value,
            out int red,
            out int green,
            out int blue)
        {
            // C#'s % keeps the sign of the dividend, so a negative hue gives a negative first
            // remainder. The offset and the second remainder act on that result before it is used
            // to find the sector.
            hue = (hue %
                   ResourceData.ReadDouble(64160) +
                   ResourceData.ReadDouble(64168)) %
                  ResourceData.ReadDouble(64176);
            double redValue = ResourceData.ReadDouble(64184);
            double greenValue = ResourceData.ReadDouble(64192);
            double blueValue = ResourceData.ReadDouble(64200);
            // The value test comes first, so at or below its threshold the stored channel values
            // are used whatever the saturation and hue are.
            if (value <= ResourceData.ReadDouble(64208))
            {
                redValue = ResourceData.ReadDouble(64216);
                greenValue = ResourceData.ReadDouble(64224);
                blueValue = ResourceData.ReadDouble(64232);
            }
            else if (saturation <= ResourceData.ReadDouble(64240))
            {
                // At or below the saturation threshold the result is gray: all three channels
                // equal value, and hue is ignored.
                double grayRed = value;
                double grayGreen = value;
                blueValue = value;
                greenValue = grayGreen;
                redValue = grayRed;
            }
            else
            {
                // sector says which slice of the hue range the colour falls in, and fraction how
                // far into that slice it lies; for example, sector 2.25 with sectorIndex 2 gives
                // fraction 0.25. p, q and t are channel levels built from value, saturation and
                // fraction. The switch arranges them with value into red, green and blue.
                double sector =
                    hue / ResourceData.ReadDouble(64248);
                int sectorIndex = (int)Quiver2.Invoke(sector);
                double fraction = sector - sectorIndex;
                double p = value *
                           (ResourceData.ReadDouble(64256) - saturation);
                double q = value *
                           (ResourceData.ReadDouble(64264) -
                            saturation * fraction);
                double t = value *
                           (ResourceData.ReadDouble(64272) -
                            saturation * (ResourceData.ReadDouble(64280) - fraction));
                (double, double, double) rgb;
                // The index is shifted by a stored offset before matching. Cases 6 and 7 repeat
                // the triples of cases 0 and 1, and any other index falls to a gray triple.
                switch (sectorIndex - ResourceData.ReadInt32(64288))
                {
                    case 0:
                        rgb = new ValueTuple<double, double, double>(value, p, q);
                        break;
                    case 1:
                        rgb = new ValueTuple<double, double, double>(value, t, p);
                        break;
                    case 2:
                        rgb = new ValueTuple<double, double, double>(q, value, p);
                        break;
                    case 3:
                        rgb = new ValueTuple<double, double, double>(p, value, t);
                        break;
                    case 4:
                        rgb = new ValueTuple<double, double, double>(p, q, value);
                        break;
                    case 5:
                        rgb = new ValueTuple<double, double, double>(t, p, value);
                        break;
                    case 6:
                        rgb = new ValueTuple<double, double, double>(value, p, q);
                        break;
                    case 7:
                        rgb = new ValueTuple<double, double, double>(value, t, p);
                        break;
                    default:
                        rgb = new ValueTuple<double, double, double>(value, value,
                            value);
                        break;
                }

                (double, double, double) components = rgb;
                redValue = components.Item1;
                greenValue = components.Item2;
                blueValue = components.Item3;
            }

            // Each channel is scaled by a stored factor and clamped to stored bounds. The int cast
            // then truncates toward zero rather than rounding.
            red =
                (int)NumericExtensions.ClampToRange(redValue * ResourceData.ReadDouble(64292),
                    ResourceData.ReadDouble(64300), ResourceData.ReadDouble(64308));
            green =
                (int)NumericExtensions.ClampToRange(greenValue * ResourceData.ReadDouble(64316),
                    ResourceData.ReadDouble(64324), ResourceData.ReadDouble(64332));
            blue =
                (int)NumericExtensions.ClampToRange(blueValue * ResourceData.ReadDouble(64340),
                    ResourceData.ReadDouble(64348), ResourceData.ReadDouble(64356));
        }
    }
}
