/*
 * Three int codes: None is 0, After is 1, Before is 2.
 */
namespace cyraVel.Library0708
{
    public static class iSalLvEncsh
    {
        public const int None = 0;
        public const int After = 1;
        public const int Before = 2;
    }
}
