/*
 * Extends AnnotationBuilderBase with helpers that filter family symbols and types, turn an
 * annotation symbol into an AnnotationRecord, place records, write symbol entries and order box
 * corners. CreateAnnotationRecord first scans the symbol's nested elements for start and end
 * location points, chosen by a marker parameter's prefix. It then copies symbol parameters into
 * the record through setter delegates. The sort flag is set last because its fallback reads the
 * record that was just filled. ShouldIncludeSymbol and IsMatchingFamilyType both compare against
 * the value that SentinelHolder84 returns for this builder.
 */
using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;
using System;

namespace alleBex
{
    internal abstract partial class AnnotationBuilderBase
    {
        /// <summary>
        /// Determines whether a family symbol passes the type name filter of this builder.
        /// </summary>
        private bool ShouldIncludeSymbol(FamilySymbol symbol)
        {
            // With a non-empty filter value, a symbol is kept only if its value from
            // SingletonHolder046 starts with the filter, compared ordinally. Otherwise the answer
            // is a flag stored in ResourceData.
            if (!StringExtensions.IsNullOrEmpty(SentinelHolder84.Invoke(this)))
            {
                return StringExtensions.StartsWithOrdinal(SingletonHolder046.Invoke(symbol), SentinelHolder84.Invoke(this));
            }
            return ResourceData.ReadInt32(8588) != 0;
        }

        /// <summary>
        /// Creates the record of an annotation symbol, with the start and end points
        /// taken from its dependent elements.
        /// </summary>
        internal static AnnotationRecord CreateAnnotationRecord(AnnotationSymbol symbol)
        {
            // The loop only overwrites a point that is still null, and it stops as soon as both
            // points are set.
            LocationPoint start = LocationPointHolder.Position;
            LocationPoint end = LocationPointHolder.Position;

            foreach (Element element in RevitExtensions2.GetNestedElements(symbol, ResourceData.ReadInt32(8592) != 0, ResourceData.ReadInt32(8596) != 0))
            {
                string marker = RevitExtensions2.GetParameterValueOrDefault<string>(element, StringResource.ReadString(48260), null, (ParameterScope)(byte)ResourceData.ReadInt32(8600));
                // Elements that lack the marker parameter cannot supply either point.
                if (marker == null)
                {
                    continue;
                }

                // Because of the else-if, one element fills at most one point. An element whose
                // marker matches the start prefix is tested against the end prefix only once start
                // is already set.
                if (start == null && StringExtensions.StartsWithOrdinal(marker, StringResource.ReadString(48291)))
                {
                    // The cast gives null for a location that is not a point, so a later element
                    // can still supply the start.
                    start = element.Location as LocationPoint;
                }
                else if (end == null && StringExtensions.StartsWithOrdinal(marker, StringResource.ReadString(48302)))
                {
                    end = element.Location as LocationPoint;
                }

                if (end != null && start != null)
                {
                    break;
                }
            }

            // The name is read once and reused below as the default label when the label parameter
            // is absent.
            string name = RevitExtensions2.GetParameterValueOrDefault<string>(symbol, StringResource.ReadString(47377), null, (ParameterScope)(byte)ResourceData.ReadInt32(8604));

            AnnotationRecord info = new AnnotationRecord();
            SelfHolder0913.Invoke(info, symbol);
            InstanceHolder04910.Invoke(info, start);
            EndPointSetter.Invoke(info, end);
            NameSetter.Invoke(info, name);
            Holder80.Invoke(info, RevitExtensions2.GetParameterValueOrDefault<bool>(symbol, StringResource.ReadString(48596), ResourceData.ReadInt32(8608) != 0, (ParameterScope)(byte)ResourceData.ReadInt32(8612)));
            DescriptionSetter.Invoke(info, RevitExtensions2.GetParameterValueOrDefault<string>(symbol, StringResource.ReadString(48621), null, (ParameterScope)(byte)ResourceData.ReadInt32(8616)));
            InstanceHolder694.Invoke(info, RevitExtensions2.GetParameterValueOrDefault<string>(symbol, StringResource.ReadString(48648), null, (ParameterScope)(byte)ResourceData.ReadInt32(8620)));
            LabelSetter.Invoke(info, RevitExtensions2.GetParameterValueOrDefault<string>(symbol, StringResource.ReadString(48675), name, (ParameterScope)(byte)ResourceData.ReadInt32(8624)));
            SlotHolder1042.Invoke(info, RevitExtensions2.GetParameterValueOrDefault<bool>(symbol, StringResource.ReadString(48696), ResourceData.ReadInt32(8628) != 0, (ParameterScope)(byte)ResourceData.ReadInt32(8632)));
            Ledger3.Invoke(info, RevitExtensions2.GetParameterValueOrDefault<string>(symbol, StringResource.ReadString(48713), null, (ParameterScope)(byte)ResourceData.ReadInt32(8636)));
            SingletonHolder0259.Invoke(info, RevitExtensions2.GetParameterValueOrDefault<bool>(symbol, StringResource.ReadString(48734), ResourceData.ReadInt32(8640) != 0, (ParameterScope)(byte)ResourceData.ReadInt32(8644)));
            Holder0172.Invoke(info, RevitExtensions2.GetParameterValueOrDefault<string>(symbol, StringResource.ReadString(48759), null, (ParameterScope)(byte)ResourceData.ReadInt32(8648)));

            Parameter parameter;
            bool flag;
            // The parameter value is used only when the parameter exists and StaticHolder1116
            // accepts it. Otherwise DefaultFlagReader derives the flag from the record, so this
            // step must stay after every setter above.
            if (!RevitExtensions2.TryGetParameter(symbol, StringResource.ReadString(48786), out parameter, (ParameterScope)(byte)ResourceData.ReadInt32(8652)) || !StaticHolder1116.Invoke(parameter))
            {
                flag = DefaultFlagReader.Invoke(info);
            }
            else
            {
                flag = RevitExtensions2.ConvertTo<bool>(parameter);
            }
            SortDescriptorCache.Invoke(info, flag);

            return info;
        }

        private bool IsMatchingFamilyType(FamilyType familyType)
        {
            return SingletonHolder0136.Invoke(EaselSlot.Invoke(familyType), SentinelHolder84.Invoke(this));
        }

        private ViewportPlacement ProjectRecord(AnnotationRecord info)
        {
            // BuildRecord is passed to PlaceElevationView as the conversion step, together with a
            // flag from ResourceData.
            return PlaceElevationView(new Func<AnnotationRecord, ViewportPlacement>(BuildRecord), info, ResourceData.ReadInt32(8656) != 0);
        }

        private void AddSymbolEntry(string text, ref ConverterState state)
        {
            // Two entries go to the same target in order: first a prefixed line built from
            // state.Source, then the text itself.
            KeenAnchor.Invoke(Holder78.Invoke(this), Lahar.Invoke(PrefixProvider.Invoke(), SourceFormatter.Invoke(state.Source)));
            KeenAnchor.Invoke(Holder78.Invoke(this), text);
        }

        private void RegisterSymbol()
        {
            SentinelHolder122.Invoke(SingletonHolder0246.Invoke(SelfInstanceHolder69.Invoke(this)));
            Holder514.Invoke();
        }

        /// <summary>
        /// Swaps the coordinates of two corners so that the first one holds the minimum
        /// and the second one the maximum on each axis.
        /// </summary>
        internal static void NormalizeBounds(ref XYZ min, ref XYZ max)
        {
            // Each axis is ordered on its own, and new XYZ values are built because XYZ
            // coordinates are read-only. Example: min (5,1,2) and max (3,4,0) become min (3,1,0)
            // and max (5,4,2). Y is unchanged, and equal values are never swapped.
            if (min.X > max.X)
            {
                double x = min.X;
                min = new XYZ(max.X, min.Y, min.Z);
                max = new XYZ(x, max.Y, max.Z);
            }
            if (min.Y > max.Y)
            {
                double y = min.Y;
                min = new XYZ(min.X, max.Y, min.Z);
                max = new XYZ(max.X, y, max.Z);
            }
            if (min.Z > max.Z)
            {
                double z = min.Z;
                min = new XYZ(min.X, min.Y, max.Z);
                max = new XYZ(max.X, max.Y, z);
            }
        }
    }
}
