using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace abstraction.reporting
{
    /// <summary>
    /// Enum listing of object types encapsulated.
    /// </summary>
    [ComVisible(true)]
    public enum ReportingTypes { File, Replacement, DocField, PageBreak, SectionBreak, LineSeparator, Text, Para, Table, Column, Cell, Row, Page }

    /// <summary>
    /// Interface to be implemented by all elements, which can be made visible
    /// or invisible.
    /// <seealso cref="iElement"/>
    /// <seealso cref="iLogic"/>
    /// </summary>
    [ComVisible(true)]
    public interface iElement
    {
        /// <summary>
        /// Determines if the element is visible in the final document.
        /// If set true, the element will be visible, if set false it
        /// will remain invisible. The basic configuration is visible.
        /// </summary>
        bool Print { get; set;  }

        /// <summary>
        /// Causes a page break to be inserted before this element, unless there
        /// are less than this number of lines left on the page. This value
        /// is only checked in *addition* to other requested page breaks. If you
        /// need to prevent page breaks within a certain element (e.g. a table)
        /// you need to specify this within the properties of that element
        ///
        /// Use 0 for no PageBreakUnlessMinLines, default -1 is set to 10
        /// </summary>
        int PageBreakUnlessMinLines { get; set;  }

        /// <summary>
        /// Element finishing touches.
        /// <para/>Final logic required to complete the document,
        /// and to correct errors which still require correction
        /// once the document is basically completed.
        /// </summary>
        void FinishingTouches();

        /// <summary>
        /// The ReportingTypes enum value which matches the actual type of
        /// the object
        /// </summary>
        ReportingTypes MyType { get; }
    }

    /// <summary>
    /// Interface to be implemented by all logic elements
    /// </summary>
    [ComVisible(true)]
    public interface iLogic
    {
        /// <summary>
        /// The page that owns this element, giving logic elements access to the whole report.
        /// </summary>
        iPage Report { get; }
    }

    /// <summary>
    /// Interface to be implemented by all elements which have a width
    /// </summary>
    [ComVisible(true)]
    public interface iWidth : iElement
    {
        int Width { get; set; }
    }

    /// <summary>
    /// Interface to be implemented by all elements which may contain
    /// text and other elements
    /// </summary>
    [ComVisible(true)]
    public interface iContent : iWidth
    {
        RTextStyle TextStyle { get; set; }
        void RemoveFromRTextStyle(RTextStyle rts);
        bool HasRTextStyle(RTextStyle rts);
        RTextSize TextSize { get; set; }
        RHAlignment HAlign { get; set; }
        RUnderlineStyle UnderlineStyle { get; set; }
        char UnderlineChar { get; set; }
        void SetUnderlineProperties(RUnderlineStyle rus, char uchar);
    }

    /// <summary>
    /// Interface to be implemented by all elements, which may appear
    /// in tables and cells, i.e. tables, columns, cells and rows
    /// </summary>
    [ComVisible(true)]
    public interface iTabular : iContent
    {
        RVAlignment VAlign { get; set; }
        RBorders Borders { get; set; }
        void RemoveFromRBorders(RBorders rb);
        bool HasRBorders(RBorders rb);
    }

    [ComVisible(true)]
    public interface iDocField : iElement
    {
        /// <summary>
        /// Document field names mapped to the values they are given.
        /// </summary>
        IDictionary<string, string> Map { get; }
    }

    [ComVisible(true)]
    public interface iReplacement : iElement
    {
        /// <summary>
        /// Keys and Values are paired by index, so both arrays are expected to be the same length.
        /// </summary>
        string[] Keys { get; }
        string[] Values { get; }
    }

    /// <summary>
    /// Text object
    /// </summary>
    [ComVisible(true)]
    public interface iText : iContent
    {
        string Text { get; set; }
        /// <summary>
        /// When set, text longer than the available width is cut off.
        /// </summary>
        bool CropText { get; set; }
        int Indent { get; }
        RIndent IndentStyle { get; }
        void SetIndent(RIndent rin, int indent);
        /// <summary>
        /// Allows words to be split with a hyphen when wrapping.
        /// </summary>
        bool HyphenSplit { get; set; }
    }

    [ComVisible(true)]
    public interface iPara : iContent
    {
        ITextCollection Texts { get; }
        iText AddText(string text);
        void SetIndent(RIndent rin, int indent);
        /// <summary>
        /// Sets the indent for a single line, chosen by lineno, instead of the whole paragraph.
        /// </summary>
        void SetIndent(RIndent rin, int indent, int lineno);
        /// <summary>
        /// Adds an empty line after the paragraph.
        /// </summary>
        bool ExtraLine { get; set; }
    }

    [ComVisible(true)]
    public interface iFile : iElement
    {
        FileInfo FileInfo { get; }
        /// <summary>
        /// Whether the page setup of the imported file is taken over as well as its content.
        /// </summary>
        bool ImportPageSetup { get; set; }
    }

    [ComVisible(true)]
    public interface iRow : iTabular
    {
        /// <summary>
        /// It is assumed that the cells have already been created. The widths array takes care
        /// of the rest.
        /// </summary>
        void ImportCells(iRow srcRow, int srcStart, int dstStart, int cellCount);
        iTable Table { get; set; }
        /// <summary>
        /// Cell at a position within the row.
        /// </summary>
        iCell this[int index] { get; }
        void Values(string[] values);
        /// <summary>
        /// One width per cell of the row.
        /// </summary>
        int[] Widths { get; set; }
        ICellCollection Cells { get; }
        /// <summary>
        /// Merges numCells cells starting at startIndex into one cell.
        /// </summary>
        void MergeMany(int startIndex, int numCells);
        /// <summary>
        /// Marks the cells from start to end for the totalling given by tot.
        /// </summary>
        void TotalCell(RTotals tot, int start, int end);
    }

    [ComVisible(true)]
    public interface iPage : iWidth
    {
        iTable Header { get; set; }
        iTable Footer { get; set; }
        iPara Title { get; set; }
        /// <summary>
        /// Cell that shows the page number, normally inside Header or Footer.
        /// </summary>
        iCell PageNo { get; set; }
        IElementCollection Elements { get; }
        RPageLayout Layout { get; }
        iPageBreak AddPageBreak();
        /// <summary>
        /// Section break with no header of its own.
        /// </summary>
        iSectionBreak AddEmptySectionBreak();
        iSectionBreak AddSectionBreak();
        /// <summary>
        /// A section break may start a new header and page number, set through NewHeader and
        /// NewPgNo.
        /// </summary>
        iSectionBreak AddSectionBreak(RVAlignment rva, RBorders brdr, RTextStyle rts, RTextSize rtz, RHAlignment rha, int width);
        iFile AddFile(string filename);
        iFile AddFile(FileInfo fi);
        iLineSeparator AddLineSeparator();
        iLineSeparator AddLineSeparator(char ch);
        iLineSeparator AddLineSeparator(char ch, RTextStyle rts, RTextSize rtz, RHAlignment rha, int width);
        iText AddText(string text);
        iText AddText(string text, RTextStyle rts, RTextSize rtz, RHAlignment rha, int width);
        /// <summary>
        /// Sets the page title, which is kept in Title separately from Elements.
        /// </summary>
        iPara SetTitle(string text);
        iPara AddPara();
        iPara AddPara(RTextStyle rts, RTextSize rtz, RHAlignment rha, int width);
        iPara AddPara(string text);
        iPara AddPara(string text, RTextStyle rts, RTextSize rtz, RHAlignment rha, int width);
        iPara AddPara(string[] texts);
        iPara AddPara(string[] texts, RTextStyle rts, RTextSize rtz, RHAlignment rha, int width);
        iTable AddTable();
        iTable AddTable(int width);
        iTable AddTable(RVAlignment rva, RBorders brdr, RTextStyle rts, RTextSize rtz, RHAlignment rha, int width);
        iTable AddHeader();
        iTable AddHeader(RVAlignment rva, RBorders brdr, RTextStyle rts, RTextSize rtz, RHAlignment rha, int width);
        /// <summary>
        /// keys and values are paired by index.
        /// </summary>
        iReplacement AddReplacements(string[] keys, string[] values);
        iDocField AddDocFields(IDictionary<string, string> pMap);
    }

    [ComVisible(true)]
    public interface iColumn : iTabular
    {
        iTable Table { get; }
    }

    [ComVisible(true)]
    public interface iCell : iTabular
    {
        iRow Row { get; set; }
        iPara Para { get; }
        string Text { get; set; }
        void SetText(string value);
        bool Merged { get; set; }
        /// <summary>
        /// Merges the given cell into this one; Merged reports whether a cell took part in a merge.
        /// </summary>
        void Merge(iCell tcll);
        RTotals TotalCell { get; set; }
        /// <summary>
        /// Flag kept per cell so a subtotal adjustment is applied only once.
        /// </summary>
        bool AdjSubTotalDone { get; set; }
        iLineSeparator LineSeparator { get; set; }
        /// <summary>
        /// Turns the cell into a line separator; the overloads add the line character and its
        /// width.
        /// </summary>
        void SetLineSepMode();
        void SetLineSepMode(char ch);
        void SetLineSepMode(char ch, int width);
    }

    [ComVisible(true)]
    public interface iLineSeparator : iContent
    {
        char LineCharacter { get; set; }
    }

    [ComVisible(true)]
    public interface iTable : iTabular
    {
        /// <summary>
        /// Copies the rows of the given table into this one.
        /// </summary>
        void ImportRows(iTable iTbl);
        IRowCollection Rows { get; }
        IColumnCollection Columns { get; }
        iColumn[] ColumnArray { get; set; }
        iRow NewRow();
        iRow NewRow(RVAlignment rva, RTextStyle rts, RTextSize rtz, RBorders brdr, RHAlignment rha);
        iRow this[int index] { get; }
        /// <summary>
        /// Width derived from the table's content, as opposed to the width that was set.
        /// </summary>
        int CalculatedWidth { get; }
        /// <summary>
        /// Builds one column per entry of widths; the overload also sets each column's horizontal
        /// alignment, so rhas is expected to match widths in length.
        /// </summary>
        iColumn[] ConstructColumns(int[] widths);
        iColumn[] ConstructColumns(int[] widths, RHAlignment[] rhas);
    }

    /// <summary>
    /// Starts a new page; carries nothing of its own.
    /// </summary>
    [ComVisible(true)]
    public interface iPageBreak : iElement
    {
    }

    [ComVisible(true)]
    public interface iSectionBreak : iElement
    {
        /// <summary>
        /// Header used from this break onwards.
        /// </summary>
        iTable NewHeader { get; set; }
        iCell NewPgNo { get; set; }
    }
}
