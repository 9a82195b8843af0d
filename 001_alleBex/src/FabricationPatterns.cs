/*
 * Keeps one static CIDPatternListing slot for each of 25 fabrication pattern groups and lets
 * callers test whether an int pattern id or a Revit element belongs to a listing.
 * InitializePatterns makes 25 listings through LibraryDataFactory.Create, each from a source value
 * and two boolean flags read from ResourceData, and passes each one to a holder's Invoke. Callers
 * read the slots through the public static getters, while the setters are internal, so only code
 * in this assembly can replace a listing. The two ContainsPatternId extension methods do the
 * lookup: the element overload gets an int id from the element and hands it to the int overload,
 * which also handles a null listing.
 */
namespace alleBex
{
   /// <summary>
   /// Static class, so the listings are process-wide shared state: every reader sees the same 25
   /// references, and a later assignment through a setter replaces the listing for all of them.
   /// </summary>
   internal static class FabricationPatterns
   {
      /// <summary>
      /// None of the 25 backing fields has an initializer, so each stays null until something
      /// assigns its property. Reading an unassigned property such as Bend therefore returns null,
      /// which ContainsPatternId accepts through its null-listing branch.
      /// </summary>
      private static Talnelia.Autodesk.Revit.CIDPatternListing angleTolerance;
      private static Talnelia.Autodesk.Revit.CIDPatternListing bend;
      private static Talnelia.Autodesk.Revit.CIDPatternListing directionChange;
      private static Talnelia.Autodesk.Revit.CIDPatternListing ductboard;
      private static Talnelia.Autodesk.Revit.CIDPatternListing electrical;
      private static Talnelia.Autodesk.Revit.CIDPatternListing endOfLine;
      private static Talnelia.Autodesk.Revit.CIDPatternListing equipment;
      private static Talnelia.Autodesk.Revit.CIDPatternListing fitting;
      private static Talnelia.Autodesk.Revit.CIDPatternListing inLine;
      private static Talnelia.Autodesk.Revit.CIDPatternListing offset;
      private static Talnelia.Autodesk.Revit.CIDPatternListing ovalDuctwork;
      private static Talnelia.Autodesk.Revit.CIDPatternListing pipework;
      private static Talnelia.Autodesk.Revit.CIDPatternListing pTrap;
      private static Talnelia.Autodesk.Revit.CIDPatternListing rectangularDuctwork;
      private static Talnelia.Autodesk.Revit.CIDPatternListing roundDuctwork;
      private static Talnelia.Autodesk.Revit.CIDPatternListing shapeChange;
      private static Talnelia.Autodesk.Revit.CIDPatternListing standard;
      private static Talnelia.Autodesk.Revit.CIDPatternListing straight;
      private static Talnelia.Autodesk.Revit.CIDPatternListing structural;
      private static Talnelia.Autodesk.Revit.CIDPatternListing support;
      private static Talnelia.Autodesk.Revit.CIDPatternListing tee;
      private static Talnelia.Autodesk.Revit.CIDPatternListing transition;
      private static Talnelia.Autodesk.Revit.CIDPatternListing valve;
      private static Talnelia.Autodesk.Revit.CIDPatternListing weld;
      private static Talnelia.Autodesk.Revit.CIDPatternListing wye;
      /// <summary>
      /// Each of these 25 properties only reads or writes its backing field, with no copying,
      /// validation or lazy creation. A getter hands back the stored reference itself, so a caller
      /// that changes the listing object changes it for every other reader.
      /// </summary>
      public static Talnelia.Autodesk.Revit.CIDPatternListing AngleTolerance
      {
         get
         {
            return angleTolerance;
         }
         // The setter is internal while the getter is public, so code outside this assembly can
         // read the listing but cannot replace it.
         internal set
         {
            angleTolerance = value;
         }
      }

      public static Talnelia.Autodesk.Revit.CIDPatternListing Bend
      {
         get
         {
            return bend;
         }
         internal set
         {
            bend = value;
         }
      }

      public static Talnelia.Autodesk.Revit.CIDPatternListing DirectionChange
      {
         get
         {
            return directionChange;
         }
         internal set
         {
            directionChange = value;
         }
      }

      public static Talnelia.Autodesk.Revit.CIDPatternListing Ductboard
      {
         get
         {
            return ductboard;
         }
         internal set
         {
            ductboard = value;
         }
      }

      public static Talnelia.Autodesk.Revit.CIDPatternListing Electrical
      {
         get
         {
            return electrical;
         }
         internal set
         {
            electrical = value;
         }
      }

      public static Talnelia.Autodesk.Revit.CIDPatternListing EndOfLine
      {
         get
         {
            return endOfLine;
         }
         internal set
         {
            endOfLine = value;
         }
      }

      public static Talnelia.Autodesk.Revit.CIDPatternListing Equipment
      {
         get
         {
            return equipment;
         }
         internal set
         {
            equipment = value;
         }
      }

      public static Talnelia.Autodesk.Revit.CIDPatternListing Fitting
      {
         get
         {
            return fitting;
         }
         internal set
         {
            fitting = value;
         }
      }

      public static Talnelia.Autodesk.Revit.CIDPatternListing InLine
      {
         get
         {
            return inLine;
         }
         internal set
         {
            inLine = value;
         }
      }

      public static Talnelia.Autodesk.Revit.CIDPatternListing Offset
      {
         get
         {
            return offset;
         }
         internal set
         {
            offset = value;
         }
      }

      public static Talnelia.Autodesk.Revit.CIDPatternListing OvalDuctwork
      {
         get
         {
            return ovalDuctwork;
         }
         internal set
         {
            ovalDuctwork = value;
         }
      }

      public static Talnelia.Autodesk.Revit.CIDPatternListing Pipework
      {
         get
         {
            return pipework;
         }
         internal set
         {
            pipework = value;
         }
      }

      public static Talnelia.Autodesk.Revit.CIDPatternListing PTrap
      {
         get
         {
            return pTrap;
         }
         internal set
         {
            pTrap = value;
         }
      }

      public static Talnelia.Autodesk.Revit.CIDPatternListing RectangularDuctwork
      {
         get
         {
            return rectangularDuctwork;
         }
         internal set
         {
            rectangularDuctwork = value;
         }
      }

      public static Talnelia.Autodesk.Revit.CIDPatternListing RoundDuctwork
      {
         get
         {
            return roundDuctwork;
         }
         internal set
         {
            roundDuctwork = value;
         }
      }

      public static Talnelia.Autodesk.Revit.CIDPatternListing ShapeChange
      {
         get
         {
            return shapeChange;
         }
         internal set
         {
            shapeChange = value;
         }
      }

      public static Talnelia.Autodesk.Revit.CIDPatternListing Standard
      {
         get
         {
            return standard;
         }
         internal set
         {
            standard = value;
         }
      }

      public static Talnelia.Autodesk.Revit.CIDPatternListing Straight
      {
         get
         {
            return straight;
         }
         internal set
         {
            straight = value;
         }
      }

      public static Talnelia.Autodesk.Revit.CIDPatternListing Structural
      {
         get
         {
            return structural;
         }
         internal set
         {
            structural = value;
         }
      }

      public static Talnelia.Autodesk.Revit.CIDPatternListing Support
      {
         get
         {
            return support;
         }
         internal set
         {
            support = value;
         }
      }

      public static Talnelia.Autodesk.Revit.CIDPatternListing Tee
      {
         get
         {
            return tee;
         }
         internal set
         {
            tee = value;
         }
      }

      public static Talnelia.Autodesk.Revit.CIDPatternListing Transition
      {
         get
         {
            return transition;
         }
         internal set
         {
            transition = value;
         }
      }

      public static Talnelia.Autodesk.Revit.CIDPatternListing Valve
      {
         get
         {
            return valve;
         }
         internal set
         {
            valve = value;
         }
      }

      public static Talnelia.Autodesk.Revit.CIDPatternListing Weld
      {
         get
         {
            return weld;
         }
         internal set
         {
            weld = value;
         }
      }

      public static Talnelia.Autodesk.Revit.CIDPatternListing Wye
      {
         get
         {
            return wye;
         }
         internal set
         {
            wye = value;
         }
      }

      /// <summary>
      /// Makes 25 listings, one call per line, in the same alphabetical order as the 25 properties
      /// above. Lines five, ten, fifteen, twenty-one and twenty-four pass their listing to
      /// ElectricalRegistry, OffsetRegistry, RoundDuctworkRegistry, TeeRegistry and WeldRegistry,
      /// which match Electrical, Offset, RoundDuctwork, Tee and Weld at those same places in the
      /// property order.
      /// </summary>
      public static void InitializePatterns()
      {
         // Every line has the same shape. A source value comes from one holder's Invoke, and the
         // two flags come from ResourceData.ReadInt32 at a pair of offsets 4 bytes apart, each
         // turned into a bool by testing for non-zero. The next line uses the next pair of
         // offsets, 8 bytes on, so this first line reads 70532 and 70536 and the second reads
         // 70540 and 70544.
         InstanceHolder07114.Invoke(LibraryDataFactory.Create<Talnelia.Autodesk.Revit.CIDPatternListing>(Host038.Invoke(), ResourceData.ReadInt32(70532) != 0, ResourceData.ReadInt32(70536) != 0));
         Thistle3.Invoke(LibraryDataFactory.Create<Talnelia.Autodesk.Revit.CIDPatternListing>(StaticHolder232.Invoke(), ResourceData.ReadInt32(70540) != 0, ResourceData.ReadInt32(70544) != 0));
         InstanceHolder0919.Invoke(LibraryDataFactory.Create<Talnelia.Autodesk.Revit.CIDPatternListing>(SingletonHolder0155.Invoke(), ResourceData.ReadInt32(70548) != 0, ResourceData.ReadInt32(70552) != 0));
         InstanceHolder0129.Invoke(LibraryDataFactory.Create<Talnelia.Autodesk.Revit.CIDPatternListing>(Holder604.Invoke(), ResourceData.ReadInt32(70556) != 0, ResourceData.ReadInt32(70560) != 0));
         ElectricalRegistry.Invoke(LibraryDataFactory.Create<Talnelia.Autodesk.Revit.CIDPatternListing>(TextBuffer.Invoke(), ResourceData.ReadInt32(70564) != 0, ResourceData.ReadInt32(70568) != 0));
         InstanceHolder1198.Invoke(LibraryDataFactory.Create<Talnelia.Autodesk.Revit.CIDPatternListing>(OrchidSlot.Invoke(), ResourceData.ReadInt32(70572) != 0, ResourceData.ReadInt32(70576) != 0));
         SingletonHolder0625.Invoke(LibraryDataFactory.Create<Talnelia.Autodesk.Revit.CIDPatternListing>(HolderK.Invoke(), ResourceData.ReadInt32(70580) != 0, ResourceData.ReadInt32(70584) != 0));
         InstanceHolder882.Invoke(LibraryDataFactory.Create<Talnelia.Autodesk.Revit.CIDPatternListing>(StaticHolder050.Invoke(), ResourceData.ReadInt32(70588) != 0, ResourceData.ReadInt32(70592) != 0));
         InstanceHolder792.Invoke(LibraryDataFactory.Create<Talnelia.Autodesk.Revit.CIDPatternListing>(InstanceHolder08513.Invoke(), ResourceData.ReadInt32(70596) != 0, ResourceData.ReadInt32(70600) != 0));
         OffsetRegistry.Invoke(LibraryDataFactory.Create<Talnelia.Autodesk.Revit.CIDPatternListing>(Vector2.Invoke(), ResourceData.ReadInt32(70604) != 0, ResourceData.ReadInt32(70608) != 0));
         InstanceHolder12117.Invoke(LibraryDataFactory.Create<Talnelia.Autodesk.Revit.CIDPatternListing>(InstanceHolder90.Invoke(), ResourceData.ReadInt32(70612) != 0, ResourceData.ReadInt32(70616) != 0));
         Holder782.Invoke(LibraryDataFactory.Create<Talnelia.Autodesk.Revit.CIDPatternListing>(SingletonHolder0545.Invoke(), ResourceData.ReadInt32(70620) != 0, ResourceData.ReadInt32(70624) != 0));
         SharedHolder38.Invoke(LibraryDataFactory.Create<Talnelia.Autodesk.Revit.CIDPatternListing>(SelfHolder25.Invoke(), ResourceData.ReadInt32(70628) != 0, ResourceData.ReadInt32(70632) != 0));
         SelfInstanceHolder432.Invoke(LibraryDataFactory.Create<Talnelia.Autodesk.Revit.CIDPatternListing>(Linden.Invoke(), ResourceData.ReadInt32(70636) != 0, ResourceData.ReadInt32(70640) != 0));
         RoundDuctworkRegistry.Invoke(LibraryDataFactory.Create<Talnelia.Autodesk.Revit.CIDPatternListing>(Holder0453.Invoke(), ResourceData.ReadInt32(70644) != 0, ResourceData.ReadInt32(70648) != 0));
         SharedHolder1042.Invoke(LibraryDataFactory.Create<Talnelia.Autodesk.Revit.CIDPatternListing>(HolderBW.Invoke(), ResourceData.ReadInt32(70652) != 0, ResourceData.ReadInt32(70656) != 0));
         SharedHolder222.Invoke(LibraryDataFactory.Create<Talnelia.Autodesk.Revit.CIDPatternListing>(SingletonHolder0875.Invoke(), ResourceData.ReadInt32(70660) != 0, ResourceData.ReadInt32(70664) != 0));
         SelfHolder32.Invoke(LibraryDataFactory.Create<Talnelia.Autodesk.Revit.CIDPatternListing>(SelfHolder1205.Invoke(), ResourceData.ReadInt32(70668) != 0, ResourceData.ReadInt32(70672) != 0));
         SingletonHolder05511.Invoke(LibraryDataFactory.Create<Talnelia.Autodesk.Revit.CIDPatternListing>(SingletonHolder06210.Invoke(), ResourceData.ReadInt32(70676) != 0, ResourceData.ReadInt32(70680) != 0));
         SelfHolder0382.Invoke(LibraryDataFactory.Create<Talnelia.Autodesk.Revit.CIDPatternListing>(Holder794.Invoke(), ResourceData.ReadInt32(70684) != 0, ResourceData.ReadInt32(70688) != 0));
         TeeRegistry.Invoke(LibraryDataFactory.Create<Talnelia.Autodesk.Revit.CIDPatternListing>(InstanceHolder0907.Invoke(), ResourceData.ReadInt32(70692) != 0, ResourceData.ReadInt32(70696) != 0));
         Holder12710.Invoke(LibraryDataFactory.Create<Talnelia.Autodesk.Revit.CIDPatternListing>(HolderCY.Invoke(), ResourceData.ReadInt32(70700) != 0, ResourceData.ReadInt32(70704) != 0));
         Holder0094.Invoke(LibraryDataFactory.Create<Talnelia.Autodesk.Revit.CIDPatternListing>(SingletonHolder0452.Invoke(), ResourceData.ReadInt32(70708) != 0, ResourceData.ReadInt32(70712) != 0));
         WeldRegistry.Invoke(LibraryDataFactory.Create<Talnelia.Autodesk.Revit.CIDPatternListing>(Holder883.Invoke(), ResourceData.ReadInt32(70716) != 0, ResourceData.ReadInt32(70720) != 0));
         // This last call reads offsets 70724 and 70728. ContainsPatternId then reads 70732 and
         // 70736, which directly follow this block, so adding or removing a pattern line here
         // means checking that its offsets do not overlap those two.
         Holder286.Invoke(LibraryDataFactory.Create<Talnelia.Autodesk.Revit.CIDPatternListing>(ServiceHolder110.Invoke(), ResourceData.ReadInt32(70724) != 0, ResourceData.ReadInt32(70728) != 0));
      }

      /// <summary>
      /// Extension method, so it can be called on a property that is still null, for example
      /// FabricationPatterns.Tee.ContainsPatternId(5), without a NullReferenceException.
      /// </summary>
      public static bool ContainsPatternId(this Talnelia.Autodesk.Revit.CIDPatternListing listing, int patternId)
      {
         // A null listing is handled here and never reaches the LINQ call below, which would throw
         // ArgumentNullException if it were given a null sequence.
         if (listing == null)
         {
            // With no listing, the answer is a fixed flag read from ResourceData at 70732 rather
            // than a lookup, so every unassigned pattern gives the same result for any patternId.
            return ResourceData.ReadInt32(70732) != 0;
         }
         // Enumerable.Contains uses the default int equality. It scans the ids in order unless the
         // sequence implements ICollection<int>, in which case it calls that collection's own
         // Contains. For ids {3, 7, 12}, patternId 7 returns true and 8 returns false, and a
         // duplicated id makes no difference.
         return System.Linq.Enumerable.Contains<int>(SelfHolder1015.Invoke(listing), patternId);
      }

      /// <summary>
      /// Lets a caller test a Revit element directly. Only elements that TryCast turns into a
      /// FabricationPart are checked against the listing.
      /// </summary>
      public static bool ContainsPatternId(this Talnelia.Autodesk.Revit.CIDPatternListing listing, Autodesk.Revit.DB.Element element)
      {
         // A null result from TryCast leads to the fallback return at the end of this method.
         Autodesk.Revit.DB.FabricationPart part = FabricationPartCaster2.TryCast(element);
         if (part != null)
         {
            // The int produced from the part is passed to the int overload, so the null-listing
            // rule and the ResourceData flag at 70732 also apply here.
            return ContainsPatternId(listing, SingletonHolder0225.Execute(part));
         }
         // Elements that are not cast to a FabricationPart get a fixed flag read from ResourceData
         // at 70736, without the listing being looked at, so a null listing does not matter on
         // this path.
         return ResourceData.ReadInt32(70736) != 0;
      }
   }
}
