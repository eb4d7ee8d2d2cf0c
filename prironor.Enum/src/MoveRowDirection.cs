/*
 * Row move direction: up 0, down 1.
 */
namespace prironor.Enum
{
    public enum MoveRowDirection
    {
        Up = 0,
        Down = 1
    }
}
