namespace alleBex
{
    /// <summary>
    /// A family symbol with the two parts of its family name: the name without its numeric
    /// suffix, and that suffix as a number (the family's version).
    /// </summary>
    internal sealed class FamilyIdentity<TSymbol, TName, TVersion>
    {
        public FamilyIdentity(TSymbol item1, TName item2, TVersion item3)
        {
            Item1 = item1;
            Item2 = item2;
            Item3 = item3;
        }

        /// <summary>The symbol.</summary>
        public TSymbol Item1 { get; }

        /// <summary>The family name without its suffix.</summary>
        public TName Item2 { get; }

        /// <summary>The suffix, the family's version.</summary>
        public TVersion Item3 { get; }
    }
}
