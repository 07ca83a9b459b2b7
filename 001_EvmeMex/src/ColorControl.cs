/*
 * Three-way horizontal and vertical positions that together give nine placements.
 */
namespace EvmeMex
{
    public enum DragCursorHorizontalPosition
    {
        Left,
        Center,
        Right
    }

    public enum DragCursorVerticalPosition
    {
        Top,
        Center,
        Bottom
    }
}
