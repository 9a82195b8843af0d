/*
 * Checks the annotation placer, stored tag definitions and one dimension helper against a small
 * in-memory Revit model. Model builds a document with a plan view, a tag family holding two types
 * and one duct element that has a category. Each test that needs the model builds its own copy, so
 * no element state is shared between tests. The placer tests construct AnnotationPlacer over that
 * model and read CanTag and the offered symbols. The settings tests round-trip definitions through
 * LibraryDataFactory and the specification classes, and the last test reaches a non-public static
 * method by reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Autodesk.Revit.DB;
using alleBex.Mechanical.Revit.Annotation;
using Xunit;

namespace alleBex.Tests
{
    /// <summary>
    /// Annotation and dimensions. The tag buttons and settings commands reach the active document
    /// through ApplicationBase and place tags through RevitExtensions2, whose type initializers
    /// fail in this build (hidden data), so the tests take the placer's element intake and the
    /// stored tag settings.
    /// </summary>
    public class AnnotationTests
    {
        private static (Document Document, View View, Element Duct) Model()
        {
            // Each symbol is added to the document before it is attached to the family, so the
            // family's types are also elements the collectors can find.
            var document = new Document();
            var view = new ViewPlan { Name = "Level 1" };
            document.AddElement(view);
            var family = new Family { Name = "Duct Tag" };
            document.AddElement(family);
            foreach (string type in new[] { "Size", "Elevation" })
            {
                var symbol = new FamilySymbol { Name = type };
                document.AddElement(symbol);
                family.AddSymbol(symbol);
            }

            // The duct is the only element given a category; the placer refuses a bare Element
            // without one, as the first test shows.
            var duct = new Element { Category = new Category(BuiltInCategory.OST_DuctCurves, "Ducts") };
            document.AddElement(duct);
            return (document, view, duct);
        }

        [Fact]
        public void AUserTagTakesElementsWithACategoryAndOffersItsFamilysTypesByName()
        {
            var (document, view, duct) = Model();
            var placer = new AnnotationPlacer(document, view, SupportedTags.UserDefined,
                new UserAnnotationSpecification { AnnotationFamilyName = "Duct Tag", AnnotationFamilyType = "Size" });

            Assert.True(placer.CanTag(duct));
            // The types come back sorted by name, Elevation before Size, not in the order Model
            // added them.
            Assert.Equal(new[] { "Elevation", "Size" }, placer.TagSymbols.Select(symbol => symbol.Name));
            Assert.Equal("Size", placer.TagSymbol.Name);
            // A refused element also clears the offered types: TagSymbols listed two types a line
            // earlier and is empty after this call.
            Assert.False(placer.CanTag(new Element()));
            Assert.Empty(placer.TagSymbols);

            // Without AnnotationFamilyType the duct is still accepted, but no type is chosen, so
            // TagSymbol stays null.
            var untyped = new AnnotationPlacer(document, view, SupportedTags.UserDefined, new UserAnnotationSpecification { AnnotationFamilyName = "Duct Tag" });
            Assert.True(untyped.CanTag(duct));
            Assert.Null(untyped.TagSymbol);
        }

        [Fact]
        public void AMissingTagFamilyIsLoadedFromItsFileInsideATransactionOrElseWarnedAboutOnce()
        {
            var (document, view, duct) = Model();
            string file = Path.Combine(Path.GetTempPath(), "t3 Pipe Tag.rfa");
            // The file only has to exist at the resolved path; it is written empty.
            File.WriteAllText(file, "");
            var settings = new UserAnnotationSpecification { AnnotationFamilyName = "t3 Pipe Tag", AnnotationFamilyFilePathResolved = file };
            var warnings = new List<string>();
            Action<string, string> previous = Dialogs.WarningOverride;
            // The warning hook is swapped for one that records texts, and the previous hook is put
            // back in finally so later tests are unaffected.
            Dialogs.WarningOverride = (text, caption) => warnings.Add(text);
            try
            {
                var placer = new AnnotationPlacer(document, view, SupportedTags.UserDefined, settings);
                Assert.False(placer.CanTag(duct));
                // With no open transaction the family cannot be loaded; the second refusal adds no
                // warning, so Assert.Single sees one text.
                Assert.False(placer.CanTag(duct));
                Assert.Single(warnings);

                using (var transaction = new Transaction(document, "Tags"))
                {
                    transaction.Start();
                    // With a transaction started, the same placer loads the family from its file
                    // and accepts the duct.
                    Assert.True(placer.CanTag(duct));
                    transaction.Commit();
                }

                Assert.Equal(new[] { "t3 Pipe Tag" }, placer.TagSymbols.Select(symbol => symbol.Name));
                // The loaded family offers a single type named like the family, and exactly one
                // family of that name exists in the document afterwards.
                Assert.Single(new FilteredElementCollector(document).OfClass(typeof(Family)).Where(family => family.Name == "t3 Pipe Tag"));
            }
            finally
            {
                Dialogs.WarningOverride = previous;
            }
        }

        [Fact]
        public void SavedTagDefinitionsReplaceTheCurrentOnesAndAMissingFileKeepsThem()
        {
            string file = Path.Combine(Path.GetTempPath(), "t3-user-tags.xml");
            LibraryDataFactory.Save(new[]
            {
                new UserAnnotationSpecification { DisplayName = "Duct sizes", AnnotationFamilyName = "Duct Tag" },
            }, file);
            var ribbon = new AnnotationRibbon { UserTags = new UserAnnotationSpecification[0] };

            // Reading an existing file replaces UserTags with a new array built from its
            // definitions.
            ribbon.UpdateSpecifications(file);
            UserAnnotationSpecification[] read = ribbon.UserTags;
            // A path with no file leaves UserTags untouched; Assert.Same checks that the very
            // array read before is still in place.
            ribbon.UpdateSpecifications(Path.Combine(Path.GetTempPath(), "t3-no-such-tags.xml"));

            Assert.Same(read, ribbon.UserTags);
            Assert.Equal("Duct sizes", Assert.Single(read).DisplayName);
        }

        [Theory]
        [InlineData("", false)]
        [InlineData("Duct Tag", true)]
        public void ATagDefinitionWithNameAndFileIsValidOnlyWithItsFamilyName(string family, bool valid)
        {
            // Display name and path are always set, so only an empty family name makes Validation
            // return a message instead of null.
            var settings = new UserAnnotationSpecification { DisplayName = "Duct sizes", AnnotationFamilyName = family, AnnotationFamilyFilePathResolved = "/families/Duct Tag.rfa" };

            Assert.Equal(valid, settings.StatusInfo.Validation() == null);
        }

        [Theory]
        [InlineData(true)]
        [InlineData(false)]
        public void FamilyPathsInTheAddInFolderAreStoredRelativeToIt(bool inAddInFolder)
        {
            string addInFolder = Path.GetDirectoryName(typeof(AnnotationPlacer).Assembly.Location);
            string path = inAddInFolder ? Path.Combine(addInFolder, "Tags", "Duct Tag.rfa") : "/families/Duct Tag.rfa";
            var settings = new AnnotationSpecificationData { AnnotationFamilyFilePathResolved = path };

            // A path under the folder of the add-in's own assembly is stored with a %APPCODE%
            // prefix; a path elsewhere is stored as given.
            Assert.Equal(inAddInFolder, settings.AnnotationFamilyFilePathValue.StartsWith("%APPCODE%", StringComparison.Ordinal));
            // Either way the resolved property gives the full path back unchanged.
            Assert.Equal(path, settings.AnnotationFamilyFilePathResolved);
        }

        [Theory]
        [InlineData("<Category>Conduit</Category>", BuiltInCategory.OST_Conduit, SupportedFamilyCategories.Conduit)]
        [InlineData("<RevitCategory>OST_PipeCurves</RevitCategory>", BuiltInCategory.OST_PipeCurves, SupportedFamilyCategories.PipeSegment)]
        [InlineData("<RevitCategory>OST_Conduit</RevitCategory><Category>Duct</Category>", BuiltInCategory.OST_Conduit, SupportedFamilyCategories.Conduit)]
        [InlineData("<Category>None</Category>", BuiltInCategory.INVALID, SupportedFamilyCategories.None)]
        public void StoredTagSettingsGetTheRevitCategoryOfTheirCategory(string elements, BuiltInCategory revitCategory, SupportedFamilyCategories category)
        {
            // Each case deserialises a bare settings element; when both elements are present, as
            // in the third case, RevitCategory decides and Category follows it, so Conduit wins
            // over Duct.
            var settings = LibraryDataFactory.Create<AnnotationSpecificationData>("<AnnotationSpecificationData>" + elements + "</AnnotationSpecificationData>", false, false);

            Assert.Equal(revitCategory, settings.RevitCategory);
            Assert.Equal(category, settings.Category);
        }

        [Fact]
        public void APickWithNoSecondPointGivesItsOwnPointWhenTheSearchIsReversed()
        {
            Element duct = Model().Duct;
            var pick = new ConnectorPickInfo { Point = new XYZ(1, 2, 0), PointReference = new Reference(duct), PartId = duct.Id };
            // FindNearestReference is private and static, so it is called by reflection with the
            // pick, a direction and true for the reversed search.
            MethodInfo find = typeof(DimensionBuilderBase).GetMethod("FindNearestReference", BindingFlags.NonPublic | BindingFlags.Static);

            // The returned tuple holds point, reference and a flag; the flag is ignored here.
            var (point, reference, _) = ((XYZ, Reference, bool))find.Invoke(null, new object[] { pick, XYZ.BasisX, true });

            // With no second point the pick's own point and reference come back as the same
            // objects.
            Assert.Same(pick.Point, point);
            Assert.Same(pick.PointReference, reference);
        }
    }
}
