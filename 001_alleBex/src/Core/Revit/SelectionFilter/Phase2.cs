namespace alleBex.Core.Revit.SelectionFilter
{
    /// <summary>
    /// The phases a filter run passes through. Timing runs from First to Second and again from
    /// Third to Fourth; a pick or typed input in the middle of a run pauses it (Second) and the
    /// return to normal evaluation resumes it (Third).
    /// </summary>
    internal enum Phase2
    {
        First,
        Second,
        Third,
        Fourth,
        ElementSelectionResultValue = Second,
        UserInputTypingResultValue = Second,
        Normal = Third,
    }
}
