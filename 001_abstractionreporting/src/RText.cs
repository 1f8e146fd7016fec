/*
 * A single piece of text with its formatting, plus flags for cropping (off by default) and hyphen
 * splitting (on by default), and an indent that can only be changed through SetIndent. Paragraphs
 * and pages create these with their own style, size, alignment and width.
 */
using System;
using System.Runtime.InteropServices;
using iw = abstraction.reporting;

namespace abstraction.reporting
{
    /// <summary>
    /// Inside an RHost, RText communicates with IReport hint to the allocation of page space
    /// </summary>
    [ComVisible(true)]
    internal sealed class RText : RContent, iw.iText
    {
        string text;
        bool cropText;
        int indent;
        RIndent indentStyle;
        bool hyphenSplit;

        internal RText(string txt, RTextStyle rts, RTextSize rtz, RHAlignment rha, int width):base(rts, rtz, rha, width)
        { 
            text = txt;
            cropText = false;
            indent = 0;
            hyphenSplit = true;
        }
        
        public override ReportingTypes MyType { get { return ReportingTypes.Text; } }

        public string Text { get { return text; } set { text = value; } }

        public override void FinishingTouches()
        {
        }

        public bool CropText { get { return cropText; } set { cropText = value; } }
        public bool HyphenSplit { get { return hyphenSplit; } set { hyphenSplit = value; } }
        
        
        public int Indent { get { return indent; } }
        public RIndent IndentStyle { get { return indentStyle; } }

        public void SetIndent(RIndent rin, int indnt)
        {
            // RIndent.None forces the indent to zero before the check, so SetIndent(RIndent.None,
            // -3) succeeds and stores 0. Any other style with a negative value throws and leaves
            // both fields unchanged.
            if (rin == RIndent.None) { indnt = 0; }
            if (indnt < 0) { throw new ArgumentOutOfRangeException("indent", indnt, "indent value must be zero or more"); }
            indentStyle = rin;
            indent = indnt;
        }
    }
}
