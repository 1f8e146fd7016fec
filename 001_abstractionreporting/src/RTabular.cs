/*
 * Shared base for tables, rows, columns and cells, adding vertical alignment and border flags to
 * RContent's style, size, alignment and width.
 */
namespace abstraction.reporting
{
    using System.Runtime.InteropServices;

    [ComVisible(true)]
    internal abstract class RTabular : RContent, iTabular
    {
        internal RVAlignment rvAlign;
        internal RBorders borders;

        internal RTabular(RVAlignment rva, RBorders brdr, RTextStyle rts, RTextSize rtz, RHAlignment rha, int width) : base(rts, rtz, rha, width)
        {
            this.rvAlign = rva;
            this.borders = brdr;
        }

        public virtual RVAlignment VAlign
        {
            get
            {
                return this.rvAlign;
            }
            set
            {
                this.rvAlign = value;
            }
        }
        public virtual RBorders Borders
        {
            get
            {
                return this.borders;
            }
            set
            {
                // Assignment ORs flags in and never clears any; RemoveFromRBorders is the way to
                // drop a flag.
                this.borders |= value;
            }
        }
        public virtual void RemoveFromRBorders(RBorders rb)
        {
            this.borders &= ~rb;
        }
        public bool HasRBorders(RBorders rb)
        {
            // True only if every bit of rb is set, so HasRBorders(Outer) needs all four sides and
            // HasRBorders(None) is always true.
            return (this.borders & rb) == rb;
        }
    }
}
