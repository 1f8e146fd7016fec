/*
 * Two int constants in a static class: In = 1, Out = 2.
 */
namespace cyraVel.Library0708
{
    public static class iInOut
    {
        public const int In = 1;
	    public const int Out = 2;
    }
}
