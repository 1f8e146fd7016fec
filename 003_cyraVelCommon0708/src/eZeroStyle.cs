/*
 * Four choices numbered by position, from Blank at 0 to Nil at 3.
 */
namespace cyraVel.Common0708
{
    public enum eZeroStyle { Blank, Zero, Dash, Nil }
}
