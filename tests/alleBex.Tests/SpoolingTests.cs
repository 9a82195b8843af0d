/*
 * Checks the spooling forms' data classes with small xUnit cases, building each object directly
 * without a Revit document. The cases cover the configuration command's null-document guard, how a
 * spool plan splits a name into pattern and number and advances it, rename validation, the
 * find-and-replace preview flag, and which edits mark a managed spool as modified.
 */
using System.Windows.Forms;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.Spooling.Forms;
using alleBex.Mechanical.Revit.Spooling.Forms;
using Xunit;

namespace alleBex.Tests
{
    /// <summary>Spools and assemblies.</summary>
    public class SpoolingTests
    {
        [Fact]
        public void SpoolConfigurationShowsNoFormWithoutADocument()
        {
            Assert.Equal(DialogResult.None, SpoolConfigurationCommand.ConfigureSpooling(null));
        }

        /// <summary>
        /// With no start number, trailing digits become the number ("Spool-007" gives "Spool-" and
        /// "007"). A given start number keeps the whole name as the pattern ("A1" with "20"). An
        /// empty or null start number falls back to "1".
        /// </summary>
        [Theory]
        [InlineData("Spool-007", null, "Spool-", "007")]
        [InlineData("Spool", "", "Spool", "1")]
        [InlineData("A1", "20", "A1", "20")]
        [InlineData(null, null, "", "1")]
        public void SpoolPlanSplitsTheNameIntoPatternAndNumber(string spoolName, string startNumber, string pattern, string number)
        {
            var plan = new ParameterItem("PKG", spoolName, startNumber, "", "");

            Assert.Equal(pattern, plan.NamePattern);
            Assert.Equal(number, plan.Number);
            Assert.Equal(pattern + number, plan.Name);
        }

        /// <summary>
        /// Advancing keeps the old width ("009" becomes "010"), widens on carry ("99" becomes
        /// "100") and restarts non-numeric text at "1".
        /// </summary>
        [Theory]
        [InlineData("009", "010")]
        [InlineData("99", "100")]
        [InlineData("abc", "1")]
        public void SpoolPlanAdvancesTheNumberKeepingItsWidth(string start, string next)
        {
            var plan = new ParameterItem("", "S-", start, "", "");

            plan.Advance();

            Assert.Equal(next, plan.Number);
            Assert.Equal("S-" + next, plan.Name);
        }

        [Theory]
        [InlineData("", true, "The name is empty.")]
        [InlineData("A:12", true, "The name contains the character ':'.")]
        [InlineData("Spool-12 B", false, null)]
        public void RenamedSpoolNamesRefuseCharactersRevitRejects(string name, bool bad, string reason)
        {
            // The reason comes back null when the name is accepted.
            Assert.Equal(bad, SpoolRenameData.IsNameBad(name, out _, out string given));
            Assert.Equal(reason, given);
        }

        [Fact]
        public void FindAndReplaceRenameWithNoFindTextIsNotApplicable()
        {
            Assert.False(new FindReplaceSpoolRenameAlgorithm { ReplaceText = "B" }.SupportsPreview);
        }

        /// <summary>
        /// A changed title block or type marks the spool modified. A rotation angle counts only
        /// with a sheet: 1.5 without one leaves the spool unmodified.
        /// </summary>
        [Theory]
        [InlineData("TB-B", "A", false, 0.0, true)]
        [InlineData("TB", "B", false, 0.0, true)]
        [InlineData("TB", "A", false, 1.5, false)]
        [InlineData("TB", "A", true, 1.5, true)]
        public void SpoolManagerMarksASpoolModifiedOnlyByItsTitleBlockOrSheetRotation(string titleBlock, string type, bool hasSheet, double angle, bool modified)
        {
            var spool = new SpoolManagerData
            {
                TitleBlock = titleBlock,
                TitleBlockOriginalValue = "TB",
                TitleBlockType = type,
                TitleBlockTypeOriginalValue = "A",
                SpoolViewRotationAngle = angle,
                ViewSheet = hasSheet ? new ViewSheet() : null,
            };

            Assert.Equal(modified, spool.IsModified);
        }
    }
}
