/*
 * Keeps the formatting shared by content elements: text style, size and horizontal alignment from
 * the constructor, plus an underline style and character that start as MaxLine and '-'. Text style
 * is handled as combinable flags, added by the setter and cleared only through
 * RemoveFromRTextStyle.
 */
using System.Runtime.InteropServices;
using iw = abstraction.reporting;

namespace abstraction.reporting
{
    /// <summary>
    /// Base class for all content elements regardless of type
    /// </summary>
    [ComVisible(true)]
    internal abstract class RContent : RWidth, iw.iContent
    {
        internal RContent(RTextStyle rts, RTextSize rtz, RHAlignment rha, int width)
            : base(width) {
            tStyle = rts; tSize = rtz; hAlign = rha; underlineStyle = RUnderlineStyle.MaxLine; underlineChar = '-';
        }

        protected RTextStyle tStyle;
        protected RTextSize tSize;
        protected RHAlignment hAlign;
        protected RUnderlineStyle underlineStyle;
        protected char underlineChar;

        /// <summary>
        /// The setter ORs the value in, so setting Bold and then Underline leaves both set;
        /// assigning never clears a flag.
        /// </summary>
        public virtual RTextStyle TextStyle { get { return tStyle; } set { tStyle |= value; } }
        public virtual void RemoveFromRTextStyle(RTextStyle rts) { tStyle &= ~rts; }
        public virtual bool HasRTextStyle(RTextStyle rts) { return (tStyle & rts) == rts; }
        public virtual RTextSize TextSize { get { return tSize; } set { tSize = value; } }
        public virtual RHAlignment HAlign { get { return hAlign; } set { hAlign = value; } }
        public RUnderlineStyle UnderlineStyle { get { return underlineStyle; } set { underlineStyle = value; } }
        public char UnderlineChar { get { return underlineChar; } set { underlineChar = value; } }
        
        public void SetUnderlineProperties(RUnderlineStyle rus, char uchar)
        {
            // Goes through the virtual setter, so a derived override such as the paragraph's also
            // passes Underline on to its texts.
            TextStyle = RTextStyle.Underline; 
            UnderlineChar = uchar;
            UnderlineStyle = rus;
        }
    }
}
