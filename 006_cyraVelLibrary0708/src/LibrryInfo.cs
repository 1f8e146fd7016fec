/*
 * Serializable holder of a Misc_Library array that reports whether it holds any entries.
 */
using System;

namespace cyraVel.Library0708
{
   [Serializable]
   public class LibrryInfo
   {
      public bool HasData
      {
         get
         {
            return Librry.Length > 0;
         }
      }
      public Misc_Library[] Librry = new Misc_Library[0];
   }
}
