/*
 * Two choices numbered by position: Dash is 0 and Bracket is 1.
 */
namespace cyraVel.Common0708
{
    public enum eNegativeStyle { Dash, Bracket }
}
