/*
 * Int codes SOP = 1 and OHP = 2, matching the Sop and Ohp methods.
 */
namespace cyraVel.Library0708
{
    public static class iHPModule
    {
        public const int SOP = 1;
        public const int OHP = 2;
    }
}
