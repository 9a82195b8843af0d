namespace alleBex.Core.Spooling
{
    /// <summary>
    /// The sheet settings of a spool: its title block, title block type and sheet, and the
    /// rotation of its views on that sheet.
    /// </summary>
    internal interface ISpoolSettings : ISheetInfo
    {
        double SpoolViewRotationAngle { get; set; }
    }
}
