/*
 * Two int constants, Tds = 1 and Tcs = 2; zero is unassigned.
 */
namespace cyraVel.Library0708
{
    public static class iTdsTcs
    {
        public const int Tds = 1;
        public const int Tcs = 2;
    }
}
