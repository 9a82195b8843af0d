namespace alleBex.Core.Revit.Utilities
{
    /// <summary>
    /// The kind of output an export destination keeps: File destinations take each published file
    /// as it comes; Excel destinations keep a register that is completed (FinalizePublish) once all
    /// the files are published.
    /// </summary>
    public enum ModelDataType
    {
        File,
        Excel
    }
}
