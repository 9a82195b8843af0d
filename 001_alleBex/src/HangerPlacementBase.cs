#region Using directives

using System.Collections.Generic;
using System.Linq;
using Talnelia.Autodesk.Revit.PublicDefinitions;
using Autodesk.Revit.DB;
using alleBex.Core.Revit.HangerPlacement;

#endregion

namespace alleBex
{
    /// <summary>
    ///   Base class for placing a hanger, holding the Revit API element and its rod positions.
    /// </summary>
    internal abstract class HangerPlacementBase
    {
        #region Static Fields

        /// <summary>
        /// Gets or sets the minimum trapeze version.
        /// </summary>
        /// <value>
        /// The minimum trapeze version.
        /// </value>
        internal static int MinimumTrapezeVersion { get ; set ; }

        #endregion

        #region Fields

        public Document Document { get ; private set ; }

        public View OriginalView { get ; private set ; }

        public View3D ClashDetectionView { get ; private set ; }

        public Document LinkedModelDocument { get ; set ; }

        public Level [ ] Levels { get ; set ; }

        public Level PlacementLevel { get ; private set ; }

        public MultiRunConfigData MultiRunConfigData { get ; private set ; }

        public HangerPlacementConfigurationData PlacementConfiguration { get ; private set ; }

        public HangerFamiliesConfigurationProfileBase PlacementProfile { get ; private set ; }

        public HangerFamiliesConfigurationDataBase PlacementData { get ; set ; }

        public FamilySymbol [ ] Symbols { get ; private set ; }

        /// <summary>
        ///   Editable hanger configuration
        /// </summary>
        public PlacementContext PlacementContext { get ; private set ; }

        #endregion

        #region Properties

        /// <summary>
        ///   Layout of the run the hanger is placed on
        /// </summary>
        public RunLayout PlacementFamily => this.PlacementContext.Layout ;

        /// <summary>
        ///   Number of parameter rows of the placement family
        /// </summary>
        public int PlacementSymbolId => this.PlacementFamily.AreaInformation.Rows.Length ;

        /// <summary>
        ///   Offset configured for the placement
        /// </summary>
        public double PlacementOffset => this.MultiRunConfigData.BottomOffset ;

        /// <summary>
        ///   Revit API element associated with this hanger placement
        /// </summary>
        public Element Hanger { get ; private set ; }

        /// <summary>
        ///    Rod position along with rod index
        /// </summary>
        public (int id, XYZ pos) [ ] RodPositions { get ; private set ; }

        /// <summary>
        ///   Direction between the first and the last rod
        /// </summary>
        public XYZ RodDirection { get ; private set ; }

        /// <summary>
        ///   Rod diameter for the rod associated with this hanger
        /// </summary>
        public double RodDiameter { get ; private set ; }

        /// <summary>
        /// Flag to indicate the hanger family uses the Minerallac hanger
        /// </summary>
        public bool UseMinerallacHanger { get; set; }

        /// <summary>
        ///   Flag to denote if there was no intersection within the clash detection elements and the rod of this hanger
        /// </summary>
        public bool HangerAvoidedCollision { get ; protected set ; }

        /// <summary>
        /// Gets the rods with beam offset.
        /// </summary>
        /// <value>
        /// The rods with beam offset.
        /// </value>
        public List<int> RodsWithBeamOffset { get; private set; }

        #endregion

        #region Abstract Methods

        internal abstract bool TryGetFamilyName(out string familyName) ;

        protected abstract Element CreateHanger( ) ;

        protected abstract void BuildRods( ) ;

        protected abstract void PlaceHangers( ) ;

        protected abstract void FinishPlacement( ) ;

        protected abstract IEnumerable< (int id, XYZ pos) > GetRodPositions( ) ;

        public abstract double GetBeamOffset( ) ;

        protected abstract double GetRodOffset( ) ;

        #endregion

        #region Methods

        /// <summary>
        ///   Initializes the hanger.
        /// </summary>
        /// <param name="document"> The Revit Document </param>
        /// <param name="originalView"> The original view </param>
        /// <param name="detectionView"> The detection view </param>
        /// <param name="LinkedModelDocument"> The document for the linked model </param>
        /// <param name="levels"> All the active levels found </param>
        /// <param name="multiRunConfigData"> The configuration for the run </param>
        /// <param name="placementConfiguration"> The hanger placement configuration </param>
        /// <param name="profile"> The hanger families configuration profile </param>
        /// <param name="placementData"> The hanger families configuration data </param>
        /// <param name="symbols">
        ///   All Revit family symbols that can be used as hangers
        /// </param>
        /// <param name="placementContext">
        /// The placement context is used to store user overriden hanger placement configuration data
        /// </param>
        public void
            SetDocumentAndView(Document     document ,
                               View         originalView ,
                               View3D       detectionView ,
                               Document     LinkedModelDocument ,
                               Level [ ]    levels ,
                               MultiRunConfigData multiRunConfigData ,
                               HangerPlacementConfigurationData placementConfiguration,
                               HangerFamiliesConfigurationProfileBase profile,
                               HangerFamiliesConfigurationDataBase placementData,
                               FamilySymbol [ ]                     symbols ,
                               PlacementContext                     placementContext )
        {
            this.Document                 = document ;
            this.OriginalView             = originalView ;
            this.ClashDetectionView       = detectionView ;
            this.LinkedModelDocument      = LinkedModelDocument ;
            this.Levels                   = levels ;
            this.MultiRunConfigData       = multiRunConfigData ;
            this.PlacementConfiguration   = placementConfiguration;
            this.PlacementProfile         = profile;
            this.PlacementData            = placementData;
            this.Symbols                  = symbols ;
            this.PlacementContext         = placementContext ;
            // The placement level is the level of the first run segment, across all branches in
            // order, that has a valid level; it stays null if no segment has one.
            this.PlacementLevel           =
                this.PlacementContext.Layout.Branch.Runs
                    .SelectMany(branch => branch.Elements)
                    .Select(segment => RevitExtensions2.GetLevel(segment.RevitElement))
                    .Where(level => RevitExtensions2.IsValid(level))
                    .FirstOrDefault() ;
        }

        /// <summary>
        ///   Creates the hanger, builds its rods and places it.
        /// </summary>
        public void
            Execute( )
        {
            this.Hanger = this.CreateHanger() ;
            // With no hanger element there is nothing to position or colour, so the rod,
            // placement, highlight and finish steps are all skipped.
            if ( this.Hanger == null ) return ;
            this.BuildRodPositions() ;
            // RodDiameter is taken from GetRodOffset, so it holds whatever that override returns,
            // and it is set before BuildRods, which may read it.
            this.RodDiameter = this.GetRodOffset() ;
            this.BuildRods() ;
            // Rod positions are built a second time because the rods built in the previous step
            // can move them; the first build gives the positions needed to create the rods.
            this.BuildRodPositions() ;
            // The list is reset before PlaceHangers on every run, so HighlightBeamClashes only
            // sees rod ids recorded during this run's placement.
            this.RodsWithBeamOffset = new List< int >() ;
            this.PlaceHangers() ;
            this.HighlightBeamClashes() ;
            this.FinishPlacement() ;
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Gets the line between the rods for the given rod.
        /// </summary>
        /// <param name="rodIndex">Index of the rod.</param>
        /// <returns></returns>
        protected Line GetRodLine (int rodIndex)
        {
            // With no positions, or too few of them, no line can be built, so null is returned and
            // callers must handle that case.
            if ( this.RodPositions == null || this.RodPositions.Length < ResourceData.ReadInt32(38284) )
            {
                return null ;
            }

            // For the first rod the line runs from the last rod to the first; for every other
            // index it runs from the first rod to the last, so the two cases point in opposite
            // directions.
            if ( rodIndex == 0 )
            {
                var end = this.RodPositions.Last();

                return Line.CreateBound(end.pos , this.RodPositions.First().pos);
            }


            var start = this.RodPositions.First () ;

            var startPos = start.pos ;
            var end2 = this.RodPositions.Last () ;

            return Line.CreateBound(startPos , end2.pos);
        }

        /// <summary>
        /// Builds the rod positions and the rod direction.
        /// </summary>
        protected void
            BuildRodPositions( )
        {
            // Regenerate brings element geometry up to date after earlier edits in the
            // transaction, so the rod positions read below reflect the current model.
            this.Document.Regenerate() ;
            (int id, XYZ pos) [ ] rodpositions ;
            // The Minerallac case does not ask the subclass for positions; it builds a fixed array
            // with a single entry at the run layout origin.
            if ( !this.UseMinerallacHanger )
            {
                rodpositions = this.GetRodPositions().ToArray() ;
            }
            else
            {
                rodpositions = new (int id, XYZ pos) [ ResourceData.ReadInt32(38288) ] ;
                rodpositions [ ResourceData.ReadInt32(38292) ] = (ResourceData.ReadInt32(38296) ,
                                                                 this.PlacementFamily.CenterPoint) ;
            }

            this.RodPositions = rodpositions ;

            XYZ rodDirection ;
            // A direction is only derived when there are enough rods; otherwise it falls back to
            // the X axis, so RodDirection is never left null.
            if ( this.RodPositions.Length > ResourceData.ReadInt32(38300) )
            {
                var start                    = this.RodPositions.First () ;
                // Both ends are flattened first, so the direction lies in the horizontal plane and
                // ignores any height difference between the first and last rod.
                var firstRodTopPos           = RevitExtensions2.Flatten(start.pos) ;
                var end                      = this.RodPositions.Last () ;
                rodDirection                 = RevitExtensions2.GetDirection(firstRodTopPos , RevitExtensions2.Flatten(end.pos));
            }
            else
            {
                rodDirection = XYZ.BasisX ;
            }

            this.RodDirection = rodDirection ;
        }

        #endregion

        #region Static Methods

        /// <summary>
        ///   Gets the family symbols that can be used as hangers.
        /// </summary>
        /// <param name="document"> The Revit Document </param>
        /// <param name="filterByVersion"> Filter the symbols by trapeze version </param>
        /// <param name="filterByFamily"> Filter the symbols by family </param>
        /// <param name="latestOnly"> Keep only the latest version of each family </param>
        public static IEnumerable< FamilySymbol >
            GetHangerFamilySymbols(Document document , bool filterByVersion , bool filterByFamily , bool latestOnly)
        {
            bool MatchesVersion(FamilySymbol symbol)
            {
                int version ;
                if ( filterByVersion
                     && RevitExtensions2.GetParameterValueOrDefault< string >(symbol ,
                                                                              StringResource.ReadString(57384) ,
                                                                              null ,
                                                                              (ParameterScope) ResourceData.ReadInt32(106112))
                     == StringResource.ReadString(177033)
                     && symbol.FamilyName.Contains(StringResource.ReadString(380623))
                     && symbol.FamilyName.Contains(StringResource.ReadString(380634))
                     && int.TryParse(StringExtensions.TrimEnd(symbol.FamilyName) , out version) )
                {
                    // The version is compared with MinimumTrapezeVersion, which is a static
                    // setting shared by every placement, so it must be set before symbols are
                    // listed.
                    return ( version < MinimumTrapezeVersion ) == ( ResourceData.ReadInt32(106116) != 0 ) ;
                }

                // Symbols that fail any of the name or parameter checks, or when version filtering
                // is off, get the fixed default result instead of a version comparison.
                return ResourceData.ReadInt32(106120) != 0 ;
            }

            // This follows the same pattern as MatchesVersion, but uses a different parameter,
            // name text and a fixed version threshold.
            bool MatchesFamily(FamilySymbol symbol)
            {
                int version ;
                if ( filterByFamily
                     && RevitExtensions2.GetParameterValueOrDefault< string >(symbol ,
                                                                              StringResource.ReadString(20346) ,
                                                                              null ,
                                                                              (ParameterScope) ResourceData.ReadInt32(106124))
                     == StringResource.ReadString(380639)
                     && symbol.FamilyName.Contains(StringResource.ReadString(380674))
                     && symbol.FamilyName.Contains(StringResource.ReadString(380634))
                     && int.TryParse(StringExtensions.TrimEnd(symbol.FamilyName) , out version) )
                {
                    return ( version < ResourceData.ReadInt32(106128) ) == ( ResourceData.ReadInt32(106132) != 0 ) ;
                }

                return ResourceData.ReadInt32(106136) != 0 ;
            }

            IEnumerable< FamilySymbol > candidates = new FilteredElementCollector(document)
                                                     .OfClass(typeof( FamilySymbol ))
                                                     .OfCategory(( BuiltInCategory ) ResourceData.ReadInt32(38304))
                                                     .Cast< FamilySymbol >()
                                                     .Where(symbol => MatchesVersion(symbol)
                                                                          ? ResourceData.ReadInt32(106140) != 0
                                                                          : MatchesFamily(symbol)) ;

            // Sorting by family name gives a stable order whether or not the latest-only grouping
            // is applied.
            IEnumerable< FamilySymbol > symbols = candidates.OrderBy(symbol => symbol.FamilyName) ;
            if ( latestOnly )
            {
                symbols = symbols
                          .Select(symbol =>
                          {
                              var name   = symbol.FamilyName ;
                              // The numeric suffix is parsed with TryParse, so a symbol whose name
                              // does not end in digits gets a suffix value of zero.
                              var suffix = StringExtensions.TrimEnd(name) ;
                              int suffixValue ;
                              if ( !int.TryParse(suffix , out suffixValue) ) suffixValue = 0 ;
                              // Symbols are grouped by name with the suffix removed, and the one
                              // with the highest suffix is kept; for example, names ending in 3
                              // and 7 of the same base keep the 7.
                              return new FamilyIdentity< FamilySymbol , string , int >(symbol ,
                                                                                       name.Substring(ResourceData.ReadInt32(106108) ,
                                                                                                      name.Length - suffix.Length) ,
                                                                                       suffixValue) ;
                          })
                          .GroupBy(identity => identity.Item2)
                          .Select(group => group.OrderByDescending(identity => identity.Item3).First().Item1) ;
            }

            // The result is lazy, so the collector and filters only run when the caller enumerates
            // it, and they run again on each enumeration.
            return symbols ;
        }

        #endregion

        #region Private Methods

        /// <summary>
        ///   Colors the hanger and the beams its rods clash with.
        /// </summary>
        private void
            HighlightBeamClashes( )
        {
            // Highlighting is skipped when it is turned off in the configuration or when
            // HangerAvoidedCollision is false, so only hangers marked as clear of collisions are
            // checked against beams.
            if ( !this.PlacementProfile.HighlightCollisions || !this.HangerAvoidedCollision ) return ;

            // Positions are rebuilt here because PlaceHangers may have moved the rods since the
            // last build.
            this.BuildRodPositions() ;
            var clashingElements = new List< Element >() ;
            for ( var i = ResourceData.ReadInt32(38308) ; i < this.RodPositions.Length ; i += ResourceData.ReadInt32(38316) )
            {
                var position = this.RodPositions [ i ].pos ;
                var rodLine  = this.GetRodLine(i) ;
                // A null rod line is passed on as a null flat line rather than being flattened,
                // because flattening needs a line.
                var flatLine = rodLine == null ? null : RevitExtensions2.FlattenLine(rodLine) ;
                var beamOffset = new BeamOffset(position , flatLine , this.RodDiameter) ;
                var placer = new HangerPlacer(this , beamOffset)
                {
                    IsPreview = ResourceData.ReadInt32(38312) != 0
                } ;

                // A rod is coloured only when its rod length was applied, a clash was found
                // against an actual beam, and the rod is not already in RodsWithBeamOffset; rods
                // handled by a beam offset are not reported as clashes.
                if ( placer.ApplyRodLength()
                     && placer.Clashes.HasClash
                     && placer.Clashes.Current != null
                     && !this.RodsWithBeamOffset.Contains(this.RodPositions [ i ].id) )
                {
                    // The hanger is added once for each clashing rod, so the list can hold the
                    // same hanger several times.
                    clashingElements.Add(this.Hanger) ;
                    clashingElements.Add(placer.Clashes.Current) ;
                }
            }

            // Colours are applied in the original view, not the clash detection view, so the user
            // sees them in the view where placement began.
            ClashHighlighter.ColorClashElements(this.OriginalView ,
                                                clashingElements ,
                                                System.Drawing.Color.FromArgb(this.PlacementData.ClashColor) ,
                                                ResourceData.ReadInt32(38320) != 0) ;
        }

        #endregion
    }
}
