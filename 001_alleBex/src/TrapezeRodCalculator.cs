/*
 * Recomputes rod-related height parameters on hanger family instances and writes the results back
 * to each instance. ProcessFamilyInstances first keeps only instances whose trimmed display name
 * yields a rod count that passes a test driven by ResourceData. It then sends each kept instance
 * to one of four Detach routines, chosen by the hanger prefix code the instance carries. Each
 * Detach routine reads its inputs as instance-scope parameters with per-parameter fallbacks and
 * derives one height per row through local functions that share those captured values. It then
 * writes the raw heights and copies rounded by RoundToIncrement through SetParameterValue. The
 * static name tables feed the bulk parameter reads in Detach2 to Detach4.
 */
using System.Linq;
using System;
using Autodesk.Revit.DB;
using ParameterScope = Talnelia.Autodesk.Revit.PublicDefinitions.ParameterScope;

namespace alleBex
{
    /// <summary>
    /// Keeps no state between calls: every computed value lives in the locals of a single Detach
    /// call, and the only shared data are the read-only name tables, which are filled from
    /// StringResource when the type initializes.
    /// </summary>
    internal static class TrapezeRodCalculator
    {
        /// <summary>
        /// One twelfth of a foot, that is one inch expressed in Revit's internal foot units.
        /// </summary>
        private const double InchInFeet = 0.08333333333333333;
        /// <summary>
        /// Every parameter read and write below passes this same scope value.
        /// </summary>
        private const ParameterScope InstanceScope = ParameterScope.Instance;

        /// <summary>
        /// Laid out as [flag kind][row]: each inner array holds one name per row, and Detach2
        /// indexes the flags it reads as clearanceFlags[kind][row]. This is transposed relative to
        /// t3DetachParams, whose row r repeats this table's column r and adds a third name.
        /// </summary>
        private static readonly string[][] t2DetachParams = new string[][]
        {
            new string[] { StringResource.ReadString(197835), StringResource.ReadString(197860), StringResource.ReadString(197885) },
            new string[] { StringResource.ReadString(197910), StringResource.ReadString(197935), StringResource.ReadString(197960) }
        };

        /// <summary>
        /// Per-row elevation parameter names, the same three names Detach1 reads one at a time;
        /// Detach2 to Detach4 read them in bulk, so result index r belongs to row r.
        /// </summary>
        private static readonly string[] topElevations = { StringResource.ReadString(177535), StringResource.ReadString(180186), StringResource.ReadString(177568) };

        /// <summary>
        /// Per-row adjustment parameter names; the values read from them are added into each row's
        /// height in Detach2 to Detach4.
        /// </summary>
        private static readonly string[] inserts = { StringResource.ReadString(197985), StringResource.ReadString(198004), StringResource.ReadString(198023) };

        /// <summary>
        /// Laid out as [row][flag kind]: row r holds the two names from column r of t2DetachParams
        /// plus a third name, so Detach3 gets three flags per row in clearanceFlags[row][column].
        /// </summary>
        private static readonly string[][] t3DetachParams = new string[][]
        {
            new string[] { StringResource.ReadString(197835), StringResource.ReadString(197910), StringResource.ReadString(198042) },
            new string[] { StringResource.ReadString(197860), StringResource.ReadString(197935), StringResource.ReadString(198067) },
            new string[] { StringResource.ReadString(197885), StringResource.ReadString(197960), StringResource.ReadString(198092) }
        };

        /// <summary>
        /// Extends each row of t3DetachParams with a fourth name, giving Detach4 four flags per row
        /// in the same [row][column] layout.
        /// </summary>
        private static readonly string[][] t4DetachParams = new string[][]
        {
            new string[] { StringResource.ReadString(197835), StringResource.ReadString(197910), StringResource.ReadString(198042), StringResource.ReadString(198117) },
            new string[] { StringResource.ReadString(197860), StringResource.ReadString(197935), StringResource.ReadString(198067), StringResource.ReadString(198142) },
            new string[] { StringResource.ReadString(197885), StringResource.ReadString(197960), StringResource.ReadString(198092), StringResource.ReadString(198167) }
        };

        /// <summary>
        /// These accessors return the same array instances as the fields, so writing into an
        /// element would change the table for every later call.
        /// </summary>
        private static string[][] T2DetachParams => t2DetachParams;

        private static string[] TopElevations => topElevations;

        private static string[] Inserts => inserts;

        private static string[][] T3DetachParams => t3DetachParams;

        private static string[][] T4DetachParams => t4DetachParams;

        /// <summary>
        /// Filters the instances, then recomputes parameters on each one that carries a known
        /// hanger prefix. If the filtered set is empty, the method returns before any parameter is
        /// touched.
        /// </summary>
        internal static void ProcessFamilyInstances(FamilyInstance[] allInstances)
        {
            FamilyInstance[] trapezes = allInstances.Where(instance =>
            {
                int rodCount = default;
                // When StaticHolder1210.Apply succeeds on the trimmed display name, it fills
                // rodCount. The instance is kept when the comparison of rodCount with the
                // threshold, taken as 1 or 0, equals the expected resource value.
                if (StaticHolder1210.Apply(StringExtensions.TrimEnd(RevitExtensions2.GetDisplayName(instance)), ref rodCount))
                    return (rodCount < ResourceData.ReadInt32(106540) ? 1 : 0) == ResourceData.ReadInt32(106544);
                // Names that yield no rod count are kept or dropped together by this single
                // resource flag.
                return ResourceData.ReadInt32(106548) != 0;
            }).ToArray();
            if (EnumerableExtensions.IsEmpty(trapezes))
                return;
            // Branches are tested in order and only the first matching prefix code runs, so an
            // instance matching several codes goes to the earliest branch; instances matching none
            // are left unchanged.
            foreach (FamilyInstance trapeze in trapezes)
            {
                if (HangerApplication.HasHangerPrefix(trapeze, ResourceData.ReadInt32(42092)))
                {
                    Detach1(trapeze);
                }
                else if (HangerApplication.HasHangerPrefix(trapeze, ResourceData.ReadInt32(42096)))
                {
                    Detach2(trapeze);
                }
                else if (HangerApplication.HasHangerPrefix(trapeze, ResourceData.ReadInt32(42100)))
                {
                    // The bool each Detach routine returns reports whether all of its writes
                    // succeeded; this loop does not branch on it and moves on to the next
                    // instance.
                    bool difficult = Detach3(trapeze);
                }
                else if (HangerApplication.HasHangerPrefix(trapeze, ResourceData.ReadInt32(42104)))
                {
                    bool haveFun = Detach4(trapeze);
                }
            }
        }

        /// <summary>
        /// Handles the first hanger kind using scalar parameters only. Each of three row
        /// elevations, with its pair of flags, goes through ComputeOffset, and the raw offsets plus
        /// their rounded copies are written to six output parameters.
        /// </summary>
        private static bool Detach1(FamilyInstance Family)
        {
            // Each read passes its own fallback value from ResourceData as the default for that
            // parameter.
            double BottomOffset = RevitExtensions2.GetParameterValueOrDefault<double>(Family, StringResource.ReadString(57419), ResourceData.ReadDouble(42112), InstanceScope);
            double MidOffset = RevitExtensions2.GetParameterValueOrDefault<double>(Family, StringResource.ReadString(197093), ResourceData.ReadDouble(42124), InstanceScope);
            double TopOffset = RevitExtensions2.GetParameterValueOrDefault<double>(Family, StringResource.ReadString(197118), ResourceData.ReadDouble(42136), InstanceScope);
            double RodSpacing = RevitExtensions2.GetParameterValueOrDefault<double>(Family, StringResource.ReadString(197169), ResourceData.ReadDouble(42148), InstanceScope);
            double roundingIncrement = RevitExtensions2.GetParameterValueOrDefault<double>(Family, StringResource.ReadString(197212), ResourceData.ReadDouble(42160), InstanceScope);
            // The six flags pair up by row: row r's First and Second flags go into ComputeOffset
            // together with row r's elevation.
            bool row0Second = RevitExtensions2.GetParameterValueOrDefault<bool>(Family, StringResource.ReadString(197251), ResourceData.ReadInt32(42172) != 0, InstanceScope);
            bool row1Second = RevitExtensions2.GetParameterValueOrDefault<bool>(Family, StringResource.ReadString(197280), ResourceData.ReadInt32(42180) != 0, InstanceScope);
            bool row2Second = RevitExtensions2.GetParameterValueOrDefault<bool>(Family, StringResource.ReadString(197309), ResourceData.ReadInt32(42188) != 0, InstanceScope);
            bool row0First = RevitExtensions2.GetParameterValueOrDefault<bool>(Family, StringResource.ReadString(197338), ResourceData.ReadInt32(42196) != 0, InstanceScope);
            bool row1First = RevitExtensions2.GetParameterValueOrDefault<bool>(Family, StringResource.ReadString(197355), ResourceData.ReadInt32(42204) != 0, InstanceScope);
            bool row2First = RevitExtensions2.GetParameterValueOrDefault<bool>(Family, StringResource.ReadString(197372), ResourceData.ReadInt32(42212) != 0, InstanceScope);
            // These three names are the same entries as TopElevations, read individually here.
            double row0Elevation = RevitExtensions2.GetParameterValueOrDefault<double>(Family, StringResource.ReadString(177535), ResourceData.ReadDouble(42220), InstanceScope);
            double row1Elevation = RevitExtensions2.GetParameterValueOrDefault<double>(Family, StringResource.ReadString(180186), ResourceData.ReadDouble(42232), InstanceScope);
            double row2Elevation = RevitExtensions2.GetParameterValueOrDefault<double>(Family, StringResource.ReadString(177568), ResourceData.ReadDouble(42244), InstanceScope);
            // Offsets are computed before rounding; the unrounded values go to the first three
            // outputs and the rounded ones to the last three.
            double row0Offset = ComputeOffset(row0Elevation, row0First, row0Second);
            double row1Offset = ComputeOffset(row1Elevation, row1First, row1Second);
            double row2Offset = ComputeOffset(row2Elevation, row2First, row2Second);
            // Rounding uses the instance's own increment parameter; RoundToIncrement passes the
            // value through unchanged when that increment is at or below its threshold.
            double row0Rounded = RoundToIncrement(row0Offset, roundingIncrement);
            double row1Rounded = RoundToIncrement(row1Offset, roundingIncrement);
            double row2Rounded = RoundToIncrement(row2Offset, roundingIncrement);
            // The non-short-circuit & makes every SetParameterValue run even after an earlier one
            // returns false, so one failed write does not stop later parameters from being
            // updated. The result is true only if the seed value and every write are true.
            return ResourceData.ReadInt32(42256) != 0
                & RevitExtensions2.SetParameterValue(Family, StringResource.ReadString(197389), row0Offset, ResourceData.ReadInt32(42260) != 0, InstanceScope)
                & RevitExtensions2.SetParameterValue(Family, StringResource.ReadString(197408), row1Offset, ResourceData.ReadInt32(42268) != 0, InstanceScope)
                & RevitExtensions2.SetParameterValue(Family, StringResource.ReadString(197427), row2Offset, ResourceData.ReadInt32(42276) != 0, InstanceScope)
                & RevitExtensions2.SetParameterValue(Family, StringResource.ReadString(197446), row0Rounded, ResourceData.ReadInt32(42284) != 0, InstanceScope)
                & RevitExtensions2.SetParameterValue(Family, StringResource.ReadString(197487), row1Rounded, ResourceData.ReadInt32(42292) != 0, InstanceScope)
                & RevitExtensions2.SetParameterValue(Family, StringResource.ReadString(197528), row2Rounded, ResourceData.ReadInt32(42300) != 0, InstanceScope);

            // Local function capturing BottomOffset, MidOffset, TopOffset and RodSpacing from
            // Detach1. A span below the guard yields a fixed value that ignores elevation and
            // flags. Otherwise the flag pair chooses the extra added to elevation - BottomOffset +
            // RodSpacing + TopOffset.
            double ComputeOffset(double elevation, bool first, bool second)
            {
                // The guard compares the span plus MidOffset against RodSpacing plus a resource
                // margin, before any flag is looked at.
                if (elevation - BottomOffset + MidOffset < RodSpacing + ResourceData.ReadDouble(43076))
                    return TopOffset + RodSpacing + ResourceData.ReadDouble(43084);
                // Example: elevation 10, BottomOffset 2, RodSpacing 0.25 and TopOffset 0.5 give
                // 8.75 here when neither flag is set, provided the guard above did not fire.
                if (!first && !second)
                    return elevation - BottomOffset + RodSpacing + TopOffset;
                if (first && !second)
                    return elevation - BottomOffset + RodSpacing + TopOffset + ResourceData.ReadDouble(43092);
                // Reached only with second set, because both first-clear cases with second clear
                // have already returned. MidOffset is added, so the 8.75 example becomes 9.25 with
                // MidOffset 0.5.
                if (!first)
                    return elevation - BottomOffset + RodSpacing + TopOffset + MidOffset;
                // Both flags set: like the short-span case, the result ignores elevation.
                return TopOffset + RodSpacing + ResourceData.ReadDouble(43100);
            }
        }

        /// <summary>
        /// Handles the second hanger kind with two flags per row, read through T2DetachParams. The
        /// loop fills computedHeights via ComputeSpan. The return expression then writes the raw
        /// heights, three heights adjusted by ComputeRowHeight, and three rounded heights.
        /// </summary>
        private static bool Detach2(FamilyInstance Family)
        {
            double BottomOffset = RevitExtensions2.GetParameterValueOrDefault<double>(Family, StringResource.ReadString(57419), ResourceData.ReadDouble(42308), InstanceScope);
            double TopOffset = RevitExtensions2.GetParameterValueOrDefault<double>(Family, StringResource.ReadString(197118), ResourceData.ReadDouble(42320), InstanceScope);
            double RodSpacing = RevitExtensions2.GetParameterValueOrDefault<double>(Family, StringResource.ReadString(197169), ResourceData.ReadDouble(42332), InstanceScope);
            // NutHeight and RodDiameter only enter the flag-dependent branches of ComputeSpan and
            // ComputeRowHeight; RodDiameter also widens TotalOffset.
            double NutHeight = RevitExtensions2.GetParameterValueOrDefault<double>(Family, StringResource.ReadString(197569), ResourceData.ReadDouble(42344), InstanceScope);
            double RodDiameter = RevitExtensions2.GetParameterValueOrDefault<double>(Family, StringResource.ReadString(197612), ResourceData.ReadDouble(42356), InstanceScope);
            double roundingIncrement = RevitExtensions2.GetParameterValueOrDefault<double>(Family, StringResource.ReadString(197212), ResourceData.ReadDouble(42368), InstanceScope);
            // rowElevations, clearanceFlags and rowAdjustments must exist before the loop, because
            // ComputeSpan reads them by row index.
            double[] rowElevations = TopElevations.Select(name => RevitExtensions2.GetParameterValueOrDefault<double>(Family, name, ResourceData.ReadDouble(106552), InstanceScope)).ToArray();
            // clearanceFlags keeps the [flag kind][row] layout of T2DetachParams, so a row's two
            // flags sit in different inner arrays.
            bool[][] clearanceFlags = T2DetachParams.Select(names => names.Select(name => RevitExtensions2.GetParameterValueOrDefault<bool>(Family, name, ResourceData.ReadInt32(106564) != 0, InstanceScope)).ToArray()).ToArray();
            double[] rowAdjustments = Inserts.Select(name => RevitExtensions2.GetParameterValueOrDefault<double>(Family, name, ResourceData.ReadDouble(106572), InstanceScope)).ToArray();
            // CombinedOffset, TotalOffset and SecondaryTotal do not depend on the row and are
            // computed once; TotalOffset is CombinedOffset plus one rod diameter.
            double CombinedOffset = TopOffset + RodSpacing + ResourceData.ReadDouble(42380);
            double TotalOffset = CombinedOffset + RodDiameter;
            double SecondaryTotal = TopOffset + NutHeight + ResourceData.ReadDouble(42388);
            // The array length and the loop's start, bound and step all come from ResourceData;
            // any entry the loop skips stays 0.0 and is written as such.
            double[] computedHeights = new double[ResourceData.ReadInt32(42396)];
            for (int row = ResourceData.ReadInt32(42400); row < ResourceData.ReadInt32(42416); row += ResourceData.ReadInt32(42412))
            {
                // The two flag indices choose which inner arrays of clearanceFlags serve as
                // ComputeSpan's first and second flag for this row.
                computedHeights[row] = ComputeSpan(clearanceFlags[ResourceData.ReadInt32(42404)][row], clearanceFlags[ResourceData.ReadInt32(42408)][row], rowElevations[row], rowAdjustments[row]);
            }
            double row0Rounded = RoundToIncrement(computedHeights[ResourceData.ReadInt32(42420)], roundingIncrement);
            double row1Rounded = RoundToIncrement(computedHeights[ResourceData.ReadInt32(42424)], roundingIncrement);
            double row2Rounded = RoundToIncrement(computedHeights[ResourceData.ReadInt32(42428)], roundingIncrement);
            // Same all-writes & chaining as Detach1, here over nine writes; ComputeRowHeight runs
            // inside this expression, after computedHeights has been filled.
            return ResourceData.ReadInt32(42432) != 0
                & RevitExtensions2.SetParameterValue(Family, StringResource.ReadString(197389), computedHeights[ResourceData.ReadInt32(42436)], ResourceData.ReadInt32(42440) != 0, InstanceScope)
                & RevitExtensions2.SetParameterValue(Family, StringResource.ReadString(197408), computedHeights[ResourceData.ReadInt32(42448)], ResourceData.ReadInt32(42452) != 0, InstanceScope)
                & RevitExtensions2.SetParameterValue(Family, StringResource.ReadString(197427), computedHeights[ResourceData.ReadInt32(42460)], ResourceData.ReadInt32(42464) != 0, InstanceScope)
                & RevitExtensions2.SetParameterValue(Family, StringResource.ReadString(197645), ComputeRowHeight(ResourceData.ReadInt32(42472)), ResourceData.ReadInt32(42476) != 0, InstanceScope)
                & RevitExtensions2.SetParameterValue(Family, StringResource.ReadString(180340), ComputeRowHeight(ResourceData.ReadInt32(42484)), ResourceData.ReadInt32(42488) != 0, InstanceScope)
                & RevitExtensions2.SetParameterValue(Family, StringResource.ReadString(197664), ComputeRowHeight(ResourceData.ReadInt32(42496)), ResourceData.ReadInt32(42500) != 0, InstanceScope)
                & RevitExtensions2.SetParameterValue(Family, StringResource.ReadString(197446), row0Rounded, ResourceData.ReadInt32(42508) != 0, InstanceScope)
                & RevitExtensions2.SetParameterValue(Family, StringResource.ReadString(197487), row1Rounded, ResourceData.ReadInt32(42516) != 0, InstanceScope)
                & RevitExtensions2.SetParameterValue(Family, StringResource.ReadString(197528), row2Rounded, ResourceData.ReadInt32(42524) != 0, InstanceScope);

            // Builds a row's span from drop (elevation minus BottomOffset) and rise (TopOffset
            // plus the row's adjustment). It hands that span to InstanceHolder1196.Apply together
            // with a row-independent offset chosen by the flags.
            double ComputeSpan(bool first, bool second, double elevation, double adjustment)
            {
                double drop = elevation - BottomOffset;
                double rise = TopOffset + adjustment;
                // First flag clear: the second flag picks CombinedOffset, or TotalOffset, which is
                // one diameter larger, as Apply's first argument. Example: drop 8, rise 0.6 and
                // RodSpacing 0.25 give 8.85 as the second argument.
                if (!first)
                    return InstanceHolder1196.Apply(second ? CombinedOffset : TotalOffset, drop + rise + RodSpacing);
                // First flag set and second clear: the span swaps RodSpacing for NutHeight minus
                // RodDiameter and is paired with SecondaryTotal.
                if (!second)
                    return InstanceHolder1196.Apply(SecondaryTotal, drop + rise - RodDiameter + NutHeight);
                // Both flags set: TotalOffset is returned directly, with no elevation term.
                return TotalOffset;
            }

            // Reads computedHeights, so it only gives meaningful results after the loop has run.
            // Only one flag combination changes the height; all others return it as is.
            double ComputeRowHeight(int index)
            {
                if (!clearanceFlags[ResourceData.ReadInt32(106584)][index] && !clearanceFlags[ResourceData.ReadInt32(106588)][index])
                    return computedHeights[index];
                // Example: height 5, RodSpacing 0.25, RodDiameter 0.04 and NutHeight 0.05 give
                // 5.24.
                if (clearanceFlags[ResourceData.ReadInt32(106592)][index] && !clearanceFlags[ResourceData.ReadInt32(106596)][index])
                    return computedHeights[index] + RodSpacing + RodDiameter - NutHeight;
                return computedHeights[index];
            }
        }

        /// <summary>
        /// Handles the third hanger kind with three flags per row and adds SideClearance and
        /// Clearance inputs. The steps run in a fixed order: flags, then per-row offsets and extras
        /// derived from the flags, then adjustments, then computedHeights built from all of these.
        /// The writes come last and call ComputeRowOffset on the finished heights.
        /// </summary>
        private static bool Detach3(FamilyInstance Family)
        {
            double BottomOffset = RevitExtensions2.GetParameterValueOrDefault<double>(Family, StringResource.ReadString(57419), ResourceData.ReadDouble(42532), InstanceScope);
            double TopOffset = RevitExtensions2.GetParameterValueOrDefault<double>(Family, StringResource.ReadString(197118), ResourceData.ReadDouble(42544), InstanceScope);
            // rowBases are the per-row elevations read through TopElevations.
            double[] rowBases = TopElevations.Select(name => RevitExtensions2.GetParameterValueOrDefault<double>(Family, name, ResourceData.ReadDouble(106600), InstanceScope)).ToArray();
            double RodSpacing = RevitExtensions2.GetParameterValueOrDefault<double>(Family, StringResource.ReadString(197169), ResourceData.ReadDouble(42556), InstanceScope);
            double NutHeight = RevitExtensions2.GetParameterValueOrDefault<double>(Family, StringResource.ReadString(197569), ResourceData.ReadDouble(42568), InstanceScope);
            double SideClearance = RevitExtensions2.GetParameterValueOrDefault<double>(Family, StringResource.ReadString(197683), ResourceData.ReadDouble(42580), InstanceScope);
            double RodDiameter = RevitExtensions2.GetParameterValueOrDefault<double>(Family, StringResource.ReadString(197612), ResourceData.ReadDouble(42592), InstanceScope);
            double Clearance = RevitExtensions2.GetParameterValueOrDefault<double>(Family, StringResource.ReadString(197726), ResourceData.ReadDouble(42604), InstanceScope);
            double roundingIncrement = RevitExtensions2.GetParameterValueOrDefault<double>(Family, StringResource.ReadString(197212), ResourceData.ReadDouble(42616), InstanceScope);
            // Filled as [row][column] from T3DetachParams; its dimensions and loop bounds come
            // from ResourceData and must stay within that table's three rows of three names.
            bool[][] clearanceFlags = new bool[ResourceData.ReadInt32(42628)][];
            for (int row = ResourceData.ReadInt32(42632); row < ResourceData.ReadInt32(42664); row += ResourceData.ReadInt32(42660))
            {
                clearanceFlags[row] = new bool[ResourceData.ReadInt32(42636)];
                for (int column = ResourceData.ReadInt32(42640); column < ResourceData.ReadInt32(42656); column += ResourceData.ReadInt32(42652))
                {
                    clearanceFlags[row][column] = RevitExtensions2.GetParameterValueOrDefault<bool>(Family, T3DetachParams[row][column], ResourceData.ReadInt32(42644) != 0, InstanceScope);
                }
            }
            // ComputeTopRow and ComputeBottomRow each map one row's flag array to a number, so
            // rowOffsets[r] and rowExtras[r] line up with row r of clearanceFlags.
            double[] rowOffsets = clearanceFlags.Select(ComputeTopRow).ToArray();
            double[] rowExtras = clearanceFlags.Select(ComputeBottomRow).ToArray();
            double[] rowAdjust = Inserts.Select(name => RevitExtensions2.GetParameterValueOrDefault<double>(Family, name, ResourceData.ReadDouble(106612), InstanceScope)).ToArray();
            // Enumerable.Range takes a start and a count, both read from ResourceData. Each index
            // goes through ComputeRowValue, which needs rowOffsets, rowExtras and rowAdjust
            // already built.
            double[] computedHeights = Enumerable.Range(ResourceData.ReadInt32(42668), ResourceData.ReadInt32(42672)).Select(ComputeRowValue).ToArray();
            double row0Rounded = RoundToIncrement(computedHeights[ResourceData.ReadInt32(42676)], roundingIncrement);
            double row1Rounded = RoundToIncrement(computedHeights[ResourceData.ReadInt32(42680)], roundingIncrement);
            double row2Rounded = RoundToIncrement(computedHeights[ResourceData.ReadInt32(42684)], roundingIncrement);
            // Same all-writes & chaining as Detach1, over nine writes.
            return ResourceData.ReadInt32(42688) != 0
                & RevitExtensions2.SetParameterValue(Family, StringResource.ReadString(197389), computedHeights[ResourceData.ReadInt32(42692)], ResourceData.ReadInt32(42696) != 0, InstanceScope)
                & RevitExtensions2.SetParameterValue(Family, StringResource.ReadString(197408), computedHeights[ResourceData.ReadInt32(42704)], ResourceData.ReadInt32(42708) != 0, InstanceScope)
                & RevitExtensions2.SetParameterValue(Family, StringResource.ReadString(197427), computedHeights[ResourceData.ReadInt32(42716)], ResourceData.ReadInt32(42720) != 0, InstanceScope)
                & RevitExtensions2.SetParameterValue(Family, StringResource.ReadString(197645), ComputeRowOffset(ResourceData.ReadInt32(42728)), ResourceData.ReadInt32(42732) != 0, InstanceScope)
                & RevitExtensions2.SetParameterValue(Family, StringResource.ReadString(180340), ComputeRowOffset(ResourceData.ReadInt32(42740)), ResourceData.ReadInt32(42744) != 0, InstanceScope)
                & RevitExtensions2.SetParameterValue(Family, StringResource.ReadString(197664), ComputeRowOffset(ResourceData.ReadInt32(42752)), ResourceData.ReadInt32(42756) != 0, InstanceScope)
                & RevitExtensions2.SetParameterValue(Family, StringResource.ReadString(197446), row0Rounded, ResourceData.ReadInt32(42764) != 0, InstanceScope)
                & RevitExtensions2.SetParameterValue(Family, StringResource.ReadString(197487), row1Rounded, ResourceData.ReadInt32(42772) != 0, InstanceScope)
                & RevitExtensions2.SetParameterValue(Family, StringResource.ReadString(197528), row2Rounded, ResourceData.ReadInt32(42780) != 0, InstanceScope);

            // Tests flag combinations in order and returns at the first match; each branch adds a
            // different set of clearances to TopOffset plus a resource constant. The last line
            // covers every pattern no test caught. The result becomes Apply's first argument in
            // ComputeRowValue.
            double ComputeTopRow(bool[] flags)
            {
                if (!flags[ResourceData.ReadInt32(106624)] && !flags[ResourceData.ReadInt32(106628)])
                    return TopOffset + RodSpacing + RodDiameter + Clearance + ResourceData.ReadDouble(106632);
                if (!flags[ResourceData.ReadInt32(106640)] && !flags[ResourceData.ReadInt32(106644)] && flags[ResourceData.ReadInt32(106648)])
                    return TopOffset + RodSpacing + RodDiameter + ResourceData.ReadDouble(106652);
                if (!flags[ResourceData.ReadInt32(106660)] && flags[ResourceData.ReadInt32(106664)] && flags[ResourceData.ReadInt32(106668)])
                    return TopOffset + RodSpacing + ResourceData.ReadDouble(106672);
                if (flags[ResourceData.ReadInt32(106680)] && !flags[ResourceData.ReadInt32(106684)] && !flags[ResourceData.ReadInt32(106688)])
                    return TopOffset + NutHeight + Clearance + ResourceData.ReadDouble(106692);
                if (flags[ResourceData.ReadInt32(106700)] && !flags[ResourceData.ReadInt32(106704)] && flags[ResourceData.ReadInt32(106708)])
                    return TopOffset + NutHeight + ResourceData.ReadDouble(106712);
                if (flags[ResourceData.ReadInt32(106720)] && flags[ResourceData.ReadInt32(106724)] && !flags[ResourceData.ReadInt32(106728)])
                    return TopOffset + SideClearance + ResourceData.ReadDouble(106732);
                return TopOffset + RodSpacing + RodDiameter + Clearance + ResourceData.ReadDouble(106740);
            }

            // Picks the row's extra from the first clear flag; first clear and all-set both give
            // TopOffset + RodSpacing.
            double ComputeBottomRow(bool[] flags)
            {
                bool first = flags[ResourceData.ReadInt32(106748)];
                bool second = flags[ResourceData.ReadInt32(106752)];
                bool third = flags[ResourceData.ReadInt32(106756)];
                if (!first)
                    return TopOffset + RodSpacing;
                // This check and the next return the same value, so any row with first set and
                // second clear gets TopOffset + NutHeight - RodDiameter whatever third is.
                if (!second && !third)
                    return TopOffset + NutHeight - RodDiameter;
                if (!second)
                    return TopOffset + NutHeight - RodDiameter;
                // First and second set, third clear: SideClearance replaces the nut height, and
                // Clearance is subtracted as well as the diameter.
                if (!third)
                    return TopOffset + SideClearance - RodDiameter - Clearance;
                return TopOffset + RodSpacing;
            }

            // The second argument is the row's base minus BottomOffset plus its extra and
            // adjustment. Example: base 10, BottomOffset 2, extra 0.75 and adjustment 0.1 give
            // 8.85, paired with rowOffsets[index].
            double ComputeRowValue(int index)
            {
                return InstanceHolder1196.Apply(rowOffsets[index], rowBases[index] - BottomOffset + rowExtras[index] + rowAdjust[index]);
            }

            // Starts from the finished height and adds to it for only two patterns; rows with
            // first clear, or with all three flags set, keep the height unchanged.
            double ComputeRowOffset(int index)
            {
                bool[] rowFlags = clearanceFlags[index];
                bool first = rowFlags[ResourceData.ReadInt32(106760)];
                bool second = rowFlags[ResourceData.ReadInt32(106764)];
                bool third = rowFlags[ResourceData.ReadInt32(106768)];
                if (first && !second)
                    return computedHeights[index] + RodSpacing + RodDiameter - NutHeight;
                // For plain bools, first & second gives the same result as first && second.
                if (first & second && !third)
                    return computedHeights[index] + RodSpacing + RodDiameter + Clearance - SideClearance;
                return computedHeights[index];
            }
        }

        /// <summary>
        /// Same pipeline as Detach3, but with four flags per row from T4DetachParams and two more
        /// clearance inputs, LowerClearance and UpperClearance, which the fourth flag brings into
        /// play.
        /// </summary>
        private static bool Detach4(FamilyInstance Family)
        {
            double BottomOffset = RevitExtensions2.GetParameterValueOrDefault<double>(Family, StringResource.ReadString(57419), ResourceData.ReadDouble(42788), InstanceScope);
            double TopOffset = RevitExtensions2.GetParameterValueOrDefault<double>(Family, StringResource.ReadString(197118), ResourceData.ReadDouble(42800), InstanceScope);
            double[] rowBases = TopElevations.Select(name => RevitExtensions2.GetParameterValueOrDefault<double>(Family, name, ResourceData.ReadDouble(106772), InstanceScope)).ToArray();
            double RodSpacing = RevitExtensions2.GetParameterValueOrDefault<double>(Family, StringResource.ReadString(197169), ResourceData.ReadDouble(42812), InstanceScope);
            double NutHeight = RevitExtensions2.GetParameterValueOrDefault<double>(Family, StringResource.ReadString(197569), ResourceData.ReadDouble(42824), InstanceScope);
            double SideClearance = RevitExtensions2.GetParameterValueOrDefault<double>(Family, StringResource.ReadString(197683), ResourceData.ReadDouble(42836), InstanceScope);
            double LowerClearance = RevitExtensions2.GetParameterValueOrDefault<double>(Family, StringResource.ReadString(197759), ResourceData.ReadDouble(42848), InstanceScope);
            double RodDiameter = RevitExtensions2.GetParameterValueOrDefault<double>(Family, StringResource.ReadString(197612), ResourceData.ReadDouble(42860), InstanceScope);
            double Clearance = RevitExtensions2.GetParameterValueOrDefault<double>(Family, StringResource.ReadString(197726), ResourceData.ReadDouble(42872), InstanceScope);
            double UpperClearance = RevitExtensions2.GetParameterValueOrDefault<double>(Family, StringResource.ReadString(197802), ResourceData.ReadDouble(42884), InstanceScope);
            double roundingIncrement = RevitExtensions2.GetParameterValueOrDefault<double>(Family, StringResource.ReadString(197212), ResourceData.ReadDouble(42896), InstanceScope);
            // Same [row][column] layout as Detach3; the column bounds come from ResourceData and
            // must stay within the four names per row of T4DetachParams.
            bool[][] clearanceFlags = new bool[ResourceData.ReadInt32(42908)][];
            for (int row = ResourceData.ReadInt32(42912); row < ResourceData.ReadInt32(42944); row += ResourceData.ReadInt32(42940))
            {
                clearanceFlags[row] = new bool[ResourceData.ReadInt32(42916)];
                for (int column = ResourceData.ReadInt32(42920); column < ResourceData.ReadInt32(42936); column += ResourceData.ReadInt32(42932))
                {
                    clearanceFlags[row][column] = RevitExtensions2.GetParameterValueOrDefault<bool>(Family, T4DetachParams[row][column], ResourceData.ReadInt32(42924) != 0, InstanceScope);
                }
            }
            // Here the cascade function feeds rowExtras and the pattern table feeds rowOffsets,
            // the same roles ComputeBottomRow and ComputeTopRow play in Detach3.
            double[] rowExtras = clearanceFlags.Select(ComputeTopRowA).ToArray();
            double[] rowOffsets = clearanceFlags.Select(ComputeTopRowB).ToArray();
            double[] rowAdjust = Inserts.Select(name => RevitExtensions2.GetParameterValueOrDefault<double>(Family, name, ResourceData.ReadDouble(106784), InstanceScope)).ToArray();
            double[] computedHeights = Enumerable.Range(ResourceData.ReadInt32(42948), ResourceData.ReadInt32(42952)).Select(ComputeRowValue).ToArray();
            double row0Rounded = RoundToIncrement(computedHeights[ResourceData.ReadInt32(42956)], roundingIncrement);
            double row1Rounded = RoundToIncrement(computedHeights[ResourceData.ReadInt32(42960)], roundingIncrement);
            double row2Rounded = RoundToIncrement(computedHeights[ResourceData.ReadInt32(42964)], roundingIncrement);
            // Same all-writes & chaining as Detach1, over nine writes; ComputeRowOffset runs after
            // computedHeights is complete.
            return ResourceData.ReadInt32(42968) != 0
                & RevitExtensions2.SetParameterValue(Family, StringResource.ReadString(197389), computedHeights[ResourceData.ReadInt32(42972)], ResourceData.ReadInt32(42976) != 0, InstanceScope)
                & RevitExtensions2.SetParameterValue(Family, StringResource.ReadString(197408), computedHeights[ResourceData.ReadInt32(42984)], ResourceData.ReadInt32(42988) != 0, InstanceScope)
                & RevitExtensions2.SetParameterValue(Family, StringResource.ReadString(197427), computedHeights[ResourceData.ReadInt32(42996)], ResourceData.ReadInt32(43000) != 0, InstanceScope)
                & RevitExtensions2.SetParameterValue(Family, StringResource.ReadString(197645), ComputeRowOffset(ResourceData.ReadInt32(43008)), ResourceData.ReadInt32(43012) != 0, InstanceScope)
                & RevitExtensions2.SetParameterValue(Family, StringResource.ReadString(180340), ComputeRowOffset(ResourceData.ReadInt32(43020)), ResourceData.ReadInt32(43024) != 0, InstanceScope)
                & RevitExtensions2.SetParameterValue(Family, StringResource.ReadString(197664), ComputeRowOffset(ResourceData.ReadInt32(43032)), ResourceData.ReadInt32(43036) != 0, InstanceScope)
                & RevitExtensions2.SetParameterValue(Family, StringResource.ReadString(197446), row0Rounded, ResourceData.ReadInt32(43044) != 0, InstanceScope)
                & RevitExtensions2.SetParameterValue(Family, StringResource.ReadString(197487), row1Rounded, ResourceData.ReadInt32(43052) != 0, InstanceScope)
                & RevitExtensions2.SetParameterValue(Family, StringResource.ReadString(197528), row2Rounded, ResourceData.ReadInt32(43060) != 0, InstanceScope);

            // The first clear flag, scanning from first to fourth, decides the extra; each later
            // stage brings in a larger clearance term and subtracts the smaller ones. With all
            // four flags set it falls back to TopOffset + RodSpacing, the same as first clear.
            double ComputeTopRowA(bool[] flags)
            {
                bool first = flags[ResourceData.ReadInt32(106796)];
                bool second = flags[ResourceData.ReadInt32(106800)];
                bool third = flags[ResourceData.ReadInt32(106804)];
                bool fourth = flags[ResourceData.ReadInt32(106808)];
                if (!first)
                    return TopOffset + RodSpacing;
                if (!second)
                    return TopOffset + NutHeight - RodDiameter;
                if (!third)
                    return TopOffset + SideClearance - RodDiameter - Clearance;
                // Example: TopOffset 0.5, LowerClearance 0.3, RodDiameter 0.04, Clearance 0.02 and
                // UpperClearance 0.01 give 0.73.
                if (!fourth)
                    return TopOffset + LowerClearance - RodDiameter - Clearance - UpperClearance;
                return TopOffset + RodSpacing;
            }

            // An ordered pattern table in which the first matching combination wins, so reordering
            // the tests changes which formula applies where patterns overlap. The final catch-all,
            // like the LowerClearance branch above it, adds no resource constant.
            double ComputeTopRowB(bool[] flags)
            {
                if (!flags[ResourceData.ReadInt32(106812)] && !flags[ResourceData.ReadInt32(106816)])
                    return TopOffset + RodSpacing + RodDiameter + Clearance + UpperClearance + ResourceData.ReadDouble(106820);
                if (!flags[ResourceData.ReadInt32(106828)] && !flags[ResourceData.ReadInt32(106832)] && flags[ResourceData.ReadInt32(106836)])
                    return TopOffset + RodSpacing + RodDiameter + Clearance + ResourceData.ReadDouble(106840);
                if (!flags[ResourceData.ReadInt32(106848)] && !flags[ResourceData.ReadInt32(106852)] && flags[ResourceData.ReadInt32(106856)] && flags[ResourceData.ReadInt32(106860)])
                    return TopOffset + RodSpacing + RodDiameter + ResourceData.ReadDouble(106864);
                if (!flags[ResourceData.ReadInt32(106872)] && flags[ResourceData.ReadInt32(106876)] && flags[ResourceData.ReadInt32(106880)] && flags[ResourceData.ReadInt32(106884)])
                    return TopOffset + RodSpacing + ResourceData.ReadDouble(106888);
                if (flags[ResourceData.ReadInt32(106896)] && !flags[ResourceData.ReadInt32(106900)] && !flags[ResourceData.ReadInt32(106904)])
                    return TopOffset + NutHeight + Clearance + UpperClearance + ResourceData.ReadDouble(106908);
                if (flags[ResourceData.ReadInt32(106916)] && !flags[ResourceData.ReadInt32(106920)] && !flags[ResourceData.ReadInt32(106924)] && flags[ResourceData.ReadInt32(106928)])
                    return TopOffset + NutHeight + Clearance + ResourceData.ReadDouble(106932);
                if (flags[ResourceData.ReadInt32(106940)] && !flags[ResourceData.ReadInt32(106944)] && flags[ResourceData.ReadInt32(106948)] && flags[ResourceData.ReadInt32(106952)])
                    return TopOffset + NutHeight + ResourceData.ReadDouble(106956);
                if (flags[ResourceData.ReadInt32(106964)] && flags[ResourceData.ReadInt32(106968)] && !flags[ResourceData.ReadInt32(106972)] && !flags[ResourceData.ReadInt32(106976)])
                    return TopOffset + SideClearance + UpperClearance + ResourceData.ReadDouble(106980);
                if (flags[ResourceData.ReadInt32(106988)] && flags[ResourceData.ReadInt32(106992)] && !flags[ResourceData.ReadInt32(106996)] && flags[ResourceData.ReadInt32(107000)])
                    return TopOffset + SideClearance + ResourceData.ReadDouble(107004);
                if (flags[ResourceData.ReadInt32(107012)] && flags[ResourceData.ReadInt32(107016)] && flags[ResourceData.ReadInt32(107020)] && !flags[ResourceData.ReadInt32(107024)])
                    return TopOffset + LowerClearance;
                return TopOffset + RodSpacing + RodDiameter + Clearance + UpperClearance;
            }

            // Same formula as Detach3's ComputeRowValue, applied to Detach4's captured arrays.
            double ComputeRowValue(int index)
            {
                return InstanceHolder1196.Apply(rowOffsets[index], rowBases[index] - BottomOffset + rowExtras[index] + rowAdjust[index]);
            }

            // Mirrors the cascade in ComputeTopRowA: the first clear flag after the first decides
            // how much is added back onto the height. A row with first clear, or with all four
            // flags set, keeps its height unchanged.
            double ComputeRowOffset(int index)
            {
                bool[] rowFlags = clearanceFlags[index];
                bool first = rowFlags[ResourceData.ReadInt32(107028)];
                bool second = rowFlags[ResourceData.ReadInt32(107032)];
                bool third = rowFlags[ResourceData.ReadInt32(107036)];
                bool fourth = rowFlags[ResourceData.ReadInt32(107040)];
                if (!first)
                    return computedHeights[index];
                if (!second)
                    return computedHeights[index] + RodSpacing + RodDiameter - NutHeight;
                if (!third)
                    return computedHeights[index] + RodSpacing + RodDiameter + Clearance - SideClearance;
                // Example: height 5, RodSpacing 0.25, RodDiameter 0.04, Clearance 0.02,
                // UpperClearance 0.01 and LowerClearance 0.3 give 5.02.
                if (!fourth)
                    return computedHeights[index] + RodSpacing + RodDiameter + Clearance + UpperClearance - LowerClearance;
                return computedHeights[index];
            }
        }

        /// <summary>
        /// Declared as an extension on double but called in plain form in this class. When the
        /// increment is at or below the resource threshold, the value is returned unchanged.
        /// Otherwise the value is expressed in increments, passed through Holder795.Apply and
        /// scaled back. Example: value 1.3 with increment 0.25 sends 5.2 to Holder795.Apply, and
        /// its result is multiplied by 0.25.
        /// </summary>
        private static double RoundToIncrement(this double value, double increment)
        {
            if (increment <= ResourceData.ReadDouble(43068))
                return value;
            return Holder795.Apply(value / increment) * increment;
        }

        /// <summary>
        /// Holds one parameter name as a literal compile-time constant rather than through
        /// StringResource.
        /// </summary>
        private struct ParameterNames
        {
            public const string TrapezeRodOffsetBottom = "Trapeze_Rod_Offset_Bottom";
        }
    }
}
