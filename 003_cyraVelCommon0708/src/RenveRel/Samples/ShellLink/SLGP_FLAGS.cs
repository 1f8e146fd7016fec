/*
 * Bit flags that choose the form of path read from a shell link, combined with bitwise OR.
 */
using System;
using System.Management;

namespace RenveRel.Samples.ShellLink
{
  [Flags]
  public enum SLGP_FLAGS
  {
    SLGP_SHORTPATH = 0x0001,
    SLGP_UNCPRIORITY = 0x0002,
    SLGP_RAWPATH = 0x0004
  }
}
