using System;
using System.Runtime.InteropServices;
using System.Collections;
using iw = abstraction.reporting;

namespace abstraction.reporting
{
    /// <summary>
    /// A Typed CollectionBase only of iw.iTexts
    /// (due to constructor argument and run time type checking).
    /// </summary>
    [ComVisible(true)]
    public class ITextCollection : CollectionBase
    {
        private iw.iPara para; // used in Add strings

        public ITextCollection(iw.iPara para)
        {
            this.para = para;
        }

        /// <summary>
        /// Add a string, the String->iText of this container class pre-populates default data from above.
        /// </summary>
        /// <param name="txt"></param>
        public void Add(string txt)
        {
            // A plain string is wrapped in an RText that copies the paragraph's current style,
            // size, alignment and width.
            InnerList.Add(new RText(txt, para.TextStyle, para.TextSize, para.HAlign, para.Width));
        }

        /// <summary>
        /// Add an RText explicitly.
        /// </summary>
        /// <param name="it"></param>
        public void Add(iw.iText it)
        {
            // The text is added as given, keeping its own formatting.
            InnerList.Add(it);
        }

        /// <summary>
        /// Insert iText goes any where in the middle.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="txt"></param>
        public void Insert(int index, string txt)
        {
            InnerList.Insert(index, new RText(txt, para.TextStyle, para.TextSize, para.HAlign, para.Width));
        }

        /// <summary>
        /// Insert iText goes any where in the middle.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="itx"></param>
        public void Insert(int index, iw.iText itx)
        {
            InnerList.Insert(index, itx);
        }

        /// <summary>
        /// Add String Iterator stuff
        /// </summary>
        /// <param name="c"></param>
        public void AddRange(System.Collections.ICollection c)
        {
            foreach (Object o in c)
            {
                Object nv = null;
                // Existing iText objects are kept as they are. Any other object is turned into a
                // text from its ToString(), so a null entry throws.
                if (o is iw.iText) { nv = o; }
                else { nv = new RText(o.ToString(), para.TextStyle, para.TextSize, para.HAlign, para.Width); }
                InnerList.Add(nv);
            }
        }

        /// <summary>
        /// Retrieve an item from the list.
        /// </summary>
        public iw.iText this[int index]
        {
            get
            {
                return (iw.iText)InnerList[index];
            }
        }
    }
}
