/*
 * These are int constants, not an enum: StraightLine is 1 and WrittenDnVal is 2.
 */
namespace cyraVel.Common0708
{
    public static class iDprMethod
    {
        public const int StraightLine = 1, WrittenDnVal = 2;
    }
}
