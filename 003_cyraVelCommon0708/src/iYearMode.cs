/*
 * These are int constants rather than enum members: Current is 1 and Next is 2.
 */
namespace cyraVel.Common0708
{
    public static class iYearMode
    {
        public const int Current = 1, Next = 2;
    }
}
