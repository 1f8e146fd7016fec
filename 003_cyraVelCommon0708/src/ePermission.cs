/*
 * Three outcomes numbered by position: Granted 0, Denied 1, Login 2.
 */
namespace cyraVel.Common0708
{
    public enum ePermission { Granted, Denied, Login }

}
