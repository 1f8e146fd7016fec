/*
 * Serializable options for deleting sessions: a date range held as ticks, plus lists of staff ids
 * and customer ids.
 */
using System;
using System.Resources;

using cyraVel.Common0708;
using abstraction;
using abstraction.tattva.winforms;
using System.Windows.Forms;
using cyraVel.Library0708;
using abstraction.tattva;

namespace cyraVel.Library0708
{
   [Serializable]
   public class SsnDelOptions
   {
      public long mFilterFromDate;
      public long mFilterToDate;
      public long[] mFilterUsers;
      public long[] mFilterFiles;
      /// <summary>
      /// The range starts inverted, with From at MaxValue and To at MinValue. An inclusive from-to
      /// test like SessionColl.Filter therefore matches no time until both bounds are set.
      /// </summary>
      public SsnDelOptions()
      {
         DateTime maxValue = DateTime.MaxValue;
         this.mFilterFromDate = maxValue.Ticks;
         maxValue = DateTime.MinValue;
         this.mFilterToDate = maxValue.Ticks;
         this.mFilterUsers = new long[0];
         this.mFilterFiles = new long[0];
      }
   }
}
