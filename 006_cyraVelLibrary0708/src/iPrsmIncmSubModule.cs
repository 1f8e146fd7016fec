/*
 * Two int constants, IndivAddn = 1 and IndivDedn = 2; zero is unassigned.
 */
namespace cyraVel.Library0708 {
    public static class iPrsmIncmSubModule {
        public const int IndivAddn = 1;
        public const int IndivDedn = 2;
    }
}
