/*
 * Declares contracts for a command's title, icon stream and help link, and for a Revit sheet's
 * title-block data, plus a two-state enum.
 */
namespace alleBex
{
    internal interface ICommandInfo
    {
        string Title { get; }
        System.IO.Stream IconResource { get; }
        string HelpLink { get; }
    }

    internal interface ISheetInfo
    {
        string TitleBlock { get; set; }
        string TitleBlockType { get; set; }
        Autodesk.Revit.DB.ViewSheet ViewSheet { get; set; }
    }

    /// <summary>
    /// Inactive is fixed at 0, which is also the default value of an unset field.
    /// </summary>
    internal enum ConnectionState : int
    {
        Inactive = 0,
        Active = 1,
    }
}
