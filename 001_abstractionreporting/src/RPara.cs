using System;
using iw = abstraction.reporting;

namespace abstraction.reporting
{
    sealed class RPara : RContent, iw.iPara
    {
        public override ReportingTypes MyType { get { return ReportingTypes.Para; } }

        ITextCollection texts;
        /// <summary>
        /// An extra empty line follows the paragraph unless this is set to false.
        /// </summary>
        bool extraLine = true;

        internal RPara(RTextStyle rts, RTextSize rtz, RHAlignment rha, int width):base(rts, rtz, rha, width) 
        {
            texts = new ITextCollection(this);
        }

        public ITextCollection Texts { get { return texts; } }

        public iw.iText AddText(string text)
        {
            // A new text takes the paragraph's current style, size, alignment and width.
            iw.iText txt = new RText(text, TextStyle, TextSize, HAlign, width);
            texts.Add(txt);
            return txt;
        }

        public override void RemoveFromRTextStyle(RTextStyle rts)
        {
            base.RemoveFromRTextStyle(rts);
            foreach (iw.iText txt in texts)
            {
                txt.RemoveFromRTextStyle(rts);
            }
        }

        /// <summary>
        /// Width, style, alignment and size setters also push the value to every text already
        /// added, so existing texts stay consistent with the paragraph.
        /// </summary>
        public override int Width
        {
            set
            {
                base.Width = value;    // update at least myself (all members should tho...)
                foreach (iw.iText txt in texts)
                {
                    txt.Width = value; // update the texts
                }
            }
        }

        public override RTextStyle TextStyle
        {
            set
            {
                // Through the base setter, the flags are ORed into each text rather than replacing
                // its style.
                base.TextStyle = value;    // update at least myself (all members should tho...)
                foreach (iw.iText txt in texts)
                {
                    txt.TextStyle = value; // update the texts
                }
            }
        }

        public override RHAlignment HAlign
        {
            set
            {
                base.HAlign = value;    // update at least myself (all members should tho...)
                foreach (iw.iText txt in texts) { txt.HAlign = value; }
            }
        }
        public override RTextSize TextSize
        {
            set
            {
                base.TextSize = value;    // update at least myself (all members should tho...)
                foreach (iw.iText txt in texts) { txt.TextSize = value; }
            }
        }

        public override void FinishingTouches()
        {
            // Every text must be an RText, otherwise the cast throws.
            foreach (RText rt in texts)
            {
                rt.FinishingTouches();
            }
        }

        /// <summary>
        /// sets up an indentation style and size for all texts
        /// </summary>
        /// <param name="indent">Number of character spaces to indent, or, for containers the 
        /// number of columns from the left side.  In the case of a Table this is literallythe number
        /// of table rows to indent texts</param>
        /// <param name="rin">Style of indentation, RIndent.None, returns indentation to zero.</param>
        public void SetIndent(RIndent rin, int indent)
        {
            foreach (iw.iText txt in texts) { txt.SetIndent(rin, indent); }
        }

        /// <summary>
        /// sets up an indentation style and size for a single line of the paragraph,
        /// lines that do not exist are ignored
        /// </summary>
        public void SetIndent(RIndent rin, int indent, int lineno)
        {
            // Out-of-range line numbers are ignored rather than throwing.
            if ((lineno >= 0) && (lineno < this.Texts.Count))
            {
                ((iw.iText)texts[lineno]).SetIndent(rin, indent);
            }

        }

        /// <summary>
        /// Should we apppend an empty line after this Para withing ITable or similar
        /// </summary>
        public bool ExtraLine { get { return extraLine; } set { extraLine = value; } }
    }
}
