namespace alleBex
{
    /// <summary>
    /// The kind of value a parameter column holds, which decides how its values are read, shown
    /// and edited.
    /// </summary>
    public enum ColumnAlignment
    {
        /// <summary>Text on one line.</summary>
        Text2,

        /// <summary>Text over several lines.</summary>
        MultilineText,

        /// <summary>A whole number.</summary>
        Integer,

        /// <summary>A number without unit.</summary>
        Number,

        /// <summary>A length, in the document's length units.</summary>
        Length,

        /// <summary>An area, in the document's area units.</summary>
        Area,

        /// <summary>A volume, in the document's volume units.</summary>
        Volume,

        /// <summary>Yes or no.</summary>
        YesNo,

        /// <summary>A label shown as it is, not edited.</summary>
        Label
    }
}
