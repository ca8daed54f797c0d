/*
 * Names the brushes as enum members, grouped as window header, background depth, text, accent and
 * signal color brushes.
 */
namespace Alrinor.Resources
{
    /// <summary>
    /// Custom brushes
    /// </summary>
    public enum EAlrinorBrushes
    {
        /// <summary>
        /// No values are assigned, so members number from 0 in declaration order; inserting or
        /// reordering entries shifts every later number.
        /// </summary>
        BrushWindowHeader2,
        BrushWindowHeader3,
        BrushBackgroundDepth1,
        BrushBackgroundDepth2,
        BrushBackgroundDepth3,
        BrushBackgroundDepth4,
        BrushBackgroundDepth5,
        BrushTextDepth1,
        BrushTextDepth2,
        BrushTextAccent,
        BrushAccent1,
        BrushAccent1_50,
        BrushAccent2,
        BrushAccent3,
        BrushSignalColorGreen,
        BrushSignalColorRed,
        BrushSignalColorYellow,
        BrushSignalColorBlue,
    }
}
