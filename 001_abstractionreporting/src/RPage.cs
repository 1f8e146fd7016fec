using System.Collections.Generic;
using System.Runtime.InteropServices;
using iw = abstraction.reporting;

namespace abstraction.reporting
{
    /// <summary>
    /// A report page holding its layout, header, footer, title and contents
    /// </summary>
    [ComVisible(true)]
    sealed class RPage : RWidth, iw.iPage
    {
        RPageLayout playout;
        iw.iTable pageHeader, pageFooter;
        iw.iCell pageNumber;
        IElementCollection elements;
        iw.iPara title;

        public override ReportingTypes MyType { get { return ReportingTypes.Page; } }

        /// <summary>
        /// Document fields are stored as an element, so their position in the report order is kept.
        /// </summary>
        public iw.iDocField AddDocFields(IDictionary<string, string> pMap)
        {
            iw.iDocField ido = new RDocFields(pMap);
            elements.Add(ido);
            return ido;

        }

        /// <summary>
        /// Replacements have an optional value for it withing the datset, it is ignored by PDF, GDI
        /// This results in the default of output direct to the report.
        /// </summary>
        /// <param name="keys"></param>
        /// <param name="values"></param>
        /// <returns></returns>
        public iw.iReplacement AddReplacements(string[] keys, string[] values)
        {
            iw.iReplacement irt = new RReplacements(keys, values);
            elements.Add(irt);
            return irt;
        }

        /// <summary>
        /// Specify the start of an new page in the Elements collection.
        /// Will not print if it is the first element of the collection
        /// </summary>
        /// <returns></returns>
        public iw.iPageBreak AddPageBreak()
        {
            // Added like any other element. Whether a break in the first position is printed is
            // left to the engine.
            iw.iPageBreak ipb = new RPageBreak();
            Elements.Add(ipb);
            return ipb; // its done access to the user (for consistency etc)
        }


        /// <summary>
        /// Relevant for OpenOffice, means a blank workbook, not required really.
        /// Section break is used to put down breaks to make it simpler to
        /// deal with serial data, as in the following:
        ///     Account Report.
        ///     
        ///     Acc# / Name / Address.
        ///     
        ///     <Table Of the Audit Trail for that account number>
        ///     Date / Memo / DR / CR / Balance
        ///     
        ///     Total: [Amount]
        ///     
        ///     SECTION BREAK
        ///     
        ///     Acc #2 / Name / Address.
        ///     
        ///     < Table Of the Audit Trail for that second account number>
        ///     Date / Memo / DR / CR / Balance
        ///     
        ///     Total: [Amount]
        ///     
        ///     SECTION BREAK
        ///     
        ///     Acc #3 / Name / Address.
        ///     
        ///     < Table Of the Audit Trail for that third account number>
        ///     Date / Memo / DR / CR / Balance
        ///     
        ///     Total: [Amount]
        ///     
        /// </summary>
        /// <returns></returns>
        public iw.iSectionBreak AddEmptySectionBreak()
        {
            // A section break without a replacement header.
            iw.iSectionBreak isb = new RSectionBreak();
            elements.Add(isb);
            return isb;
        }
        
        /// <summary>
        /// Provides the header information to section move up ontop of, or previous page math
        /// </summary>
        /// <returns></returns> 
        public iw.iSectionBreak AddSectionBreak()
        {
            // Defaults to a top-aligned, borderless, left-aligned header table at the page width.
            return AddSectionBreak(RVAlignment.Top, RBorders.None, RTextStyle.None, RTextSize.Normal, RHAlignment.Left, width);
        }

        public iw.iSectionBreak AddSectionBreak(RVAlignment rva, RBorders brdr, RTextStyle rts, RTextSize rtz, RHAlignment rha, int width)
        {
            // The new header table is reachable only through the section break, not through the
            // page Header.
            iw.iSectionBreak isb = new RSectionBreak(new RTable(rva, brdr, rts, rtz, rha, width));
            elements.Add(isb);
            return isb;
        }

        public iw.iFile AddFile(string filename)
        {
            return AddFile(new System.IO.FileInfo(filename));
        }

        public iw.iFile AddFile(System.IO.FileInfo fi)
        {
            iw.iFile imp = new RFile(fi);
            elements.Add(imp);
            return imp;
        }

        public iw.iLineSeparator AddLineSeparator() { return AddLineSeparator('-'); }
        public iw.iLineSeparator AddLineSeparator(char ch) 
        {
            // A centred line at page width, with the given character, '-' by default.
            return AddLineSeparator(ch, RTextStyle.None, RTextSize.Normal, RHAlignment.Centre, width); 
        }
        public iw.iLineSeparator AddLineSeparator(char ch, RTextStyle rts, RTextSize rtz, RHAlignment rha, int width)
        {
            iw.iLineSeparator ils = new RLineSeparator(ch, rts, rtz, rha, width);
            this.Elements.Add(ils);
            return ils;
        }

        public iw.iText AddText(string text) { return AddText(text, RTextStyle.None, RTextSize.Normal, RHAlignment.Left, width); }
        public iw.iText AddText(string text, RTextStyle rts, RTextSize rtz, RHAlignment rha, int width)
        {
            iw.iText rt = new RText(text, rts, rtz, rha, width);
            this.Elements.Add(rt);
            return rt;
        }

        // this is the starting point for users of this API
        public iw.iPara AddPara() { return AddPara(RTextStyle.None, RTextSize.Normal, RHAlignment.Left, width); }
        public iw.iPara AddPara(RTextStyle rts, RTextSize rtz, RHAlignment rha, int width)
        {
            iw.iPara rp = new RPara(rts, rtz, rha, width);
            elements.Add(rp);
            return rp;
        }
        /// <summary>
        /// Single strings are wrapped in an array so all overloads share one path.
        /// </summary>
        public iw.iPara AddPara(string txt) { string[] arr = new string[1]; arr[0] = txt;  return AddPara(arr, RTextStyle.None, RTextSize.Normal, RHAlignment.Left, width); }
        public iw.iPara AddPara(string[] txts) { return AddPara(txts, RTextStyle.None, RTextSize.Normal, RHAlignment.Left, width); }
        public iw.iPara AddPara(string txt, RTextStyle rts, RTextSize rtz, RHAlignment rha, int width) { string[] arr = new string[1]; arr[0] = txt; return AddPara(arr, rts, rtz, rha, width); }
        public iw.iPara AddPara(string[] txts, RTextStyle rts, RTextSize rtz, RHAlignment rha, int width)
        {
            // The paragraph is added to the page first, and each string then picks up the
            // paragraph's style, size, alignment and width.
            iw.iPara rp = AddPara(rts, rtz, rha, width);
            foreach (string txt in txts) { rp.Texts.Add(txt); }
            return rp;
        }

        public iw.iTable AddTable() { return AddTable(RVAlignment.Top, RBorders.None, RTextStyle.None, RTextSize.Normal, RHAlignment.Left, width); }
        /// <summary>
        /// Same defaults as AddTable(), but with a caller-given width instead of the page width.
        /// </summary>
        public iw.iTable AddTable(int cwidth) { return AddTable(RVAlignment.Top, RBorders.None, RTextStyle.None, RTextSize.Normal, RHAlignment.Left, cwidth); }
        public iw.iTable AddTable(RVAlignment rva, RBorders brdr, RTextStyle rts, RTextSize rtz, RHAlignment rha, int cwidth)
        {
            iw.iTable rtbl = new RTable(rva, brdr, rts, rtz, rha, cwidth);
            this.Elements.Add(rtbl);
            return rtbl;
        }

        /// <summary>
        /// Create the title, should automatically be put in, everywhere
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public iw.iPara SetTitle(string text)
        {
            // The title is not stored in Elements. Engines print it separately, and each call
            // replaces the earlier title.
            title = new RPara(RTextStyle.Bold, RTextSize.Normal, RHAlignment.Centre, width);
            title.AddText(text);
            return title;
        }

        /// <summary>
        /// Add a header to this page, this is composed of a table
        /// Defaults to interface page width
        /// </summary>
        /// <returns></returns>
        public iw.iTable AddHeader()
        {
            return AddHeader(RVAlignment.Top, RBorders.None, RTextStyle.None, RTextSize.Normal, RHAlignment.Left, width);
        }

        public iw.iTable AddHeader(RVAlignment rva, RBorders brdr, RTextStyle rts, RTextSize rtz, RHAlignment rha, int width)
        {
            iw.iTable rt = new RTable(rva, brdr, rts, rtz, rha, width);
            // Replaces any earlier header. The header lives outside Elements.
            Header = rt;
            return rt;
        }

        internal RPage(RPageLayout pl, int width) : base(width)
        {
            playout = pl;
            // The collection keeps a reference back to this page.
            elements = new IElementCollection(this);
        }

        /// <summary>
        /// The master collection of page contents
        /// </summary>
        public IElementCollection Elements { get { return elements; } }
        
        /// <summary>
        /// The page header 
        /// </summary>
        public iw.iTable Header { get { return pageHeader; } set { pageHeader = value; } }

        /// <summary>
        /// The page footer, useful for displaying complex fields at the start and/or end of each page
        /// </summary>
        public iw.iTable Footer { get { return pageFooter; } set { pageFooter = value; } }

        public iw.iCell PageNo { get { return pageNumber; } set { pageNumber = value; } }

        public iw.iPara Title { get { return title; } set { title = value; } }

        /// <summary>
        /// The Report Layout settings used to create this page
        /// </summary>
        public RPageLayout Layout { get { return playout; } }

        /// <summary>
        /// Calcs any setup processing required after the full report has been defined.
        /// </summary>
        public override void FinishingTouches()
        {
            // Title, header and footer sit outside Elements, so they are finished explicitly.
            if (title != null) { title.FinishingTouches(); }
            if (pageHeader != null) { pageHeader.FinishingTouches(); }
            if (pageFooter != null) { pageFooter.FinishingTouches(); }
            // Each element is cast to RElement, so any other iElement implementation in the
            // collection throws InvalidCastException here.
            foreach (RElement e in elements)
            {
                e.FinishingTouches();
            }
        }
    }
}
