using System.Runtime.InteropServices;
using iw = abstraction.reporting;

namespace abstraction.reporting
{
    /// <summary>
    /// RWidth wraps up the width of the container this is directly displayed in,
    /// for all derived classes, ie: RContent and RTable
    /// </summary>
    [ComVisible(true)]
    internal abstract class RWidth : RElement, iw.iWidth
    {
        /// <summary>
        /// Derived content classes pass in the width of the area they are shown in.
        /// </summary>
        protected RWidth(int w) { width = w; }

        /// <summary> Width of the containing area </summary>
        protected int width;

        /// <summary>
        /// Must be greater than 0, is the maximum allocation per child item
        /// </summary>
        public virtual int Width { get { return width; } set { width = value; } }
    }
}
