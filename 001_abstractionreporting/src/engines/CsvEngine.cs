using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Collections.Generic;
using abstraction.reporting.utilities;

namespace abstraction.reporting.engines
{
    /// <summary>
    /// A "Report Engine" targetting the Comma Seperated Values format
    /// </summary>
    /// The CSV format is designed to pass data between different spreadsheet
    /// applications. Whilst it can be read by some programs, many will fail to
    /// parse it properly due to weak parsing.
    internal sealed class CsvEngine : ReportEngine
    {
        /// <summary>
        /// Default extension used when the settings give none.
        /// </summary>
        private const string FileExtension = "csv";

        // All these methods form the Abstract Factory pattern
        internal static ReportEngine GetEngineInstance(System.Collections.Hashtable values)
        {
            return new CsvEngine(values);
        }

        private CsvEngine(Hashtable pHtValues) : base(pHtValues)
        {
            object lout = pHtValues[ReportEngine.FILE_EXTENSION];
            // The extension is appended to the configured name, and the full name is written back
            // into the settings so callers can find the file. For example, "out" becomes
            // "out.csv".
            string ext = "." + (lout == null ? FileExtension : (string)lout);
            string fname = (string)(pHtValues[ReportEngine.OUTPUT_FILENAME]) + ext;
            pHtValues[ReportEngine.OUTPUT_FILENAME] = fname;

            // ASCII encoding is used. FileShare.None keeps the file locked until GenerateReport
            // closes it.
            StreamWriter sw = new StreamWriter(new FileStream(fname, FileMode.Create, FileAccess.Write, FileShare.None), System.Text.Encoding.ASCII);
            // AutoFlush keeps text writes in order with the raw BaseStream writes made in
            // IFileProcessor.
            sw.AutoFlush = true;

            output = sw;
        }

        // shortcut to get the specific ReportEngine be they are same really
        private StreamWriter Output { get { return (StreamWriter)output; } }

        /// <summary>
        /// Read and then output the report to the CSV output stream
        /// </summary>
        /// <param name="report"></param>
        public override void GenerateReport(iPage report)
        {
            // output any required handling
            base.GenerateReport(report);

            // The header table and the title are written before any element, once per report.
            PrintPageHeader();
            PrintTitle();

            foreach (iElement iel in this.report.Elements)
            {
                IElementProcessor(iel);
            }

            // now close the file
            Output.Close();
        }

        /// <summary>
        /// Section Breaks have no meaning to CSV engine, ignore it
        /// </summary>
        /// <param name="isb"></param>
        protected override void ISectionBreakProcessor(iSectionBreak isb)
        {
            // section break have no meaning with CSV files, ignore it
        }

        /// <summary>
        /// Output the iTable content as CSV records
        /// </summary>
        /// <param name="tbl"></param>
        protected override void ITableProcessor(iTable tbl)
        {
            if (tbl.Rows.Count > 0)
            {
                foreach (iRow row in tbl.Rows)
                {
                    if (row.Cells.Count > 0)
                    {
                        // format up each cell in the row
                        ArrayList lrowlines = new ArrayList();
                        // Each cell can split into several lines, and every line becomes a
                        // separate field of the same record.
                        for (int ci = 0; ci < row.Cells.Count; ci++)
                        {
                            lrowlines.AddRange(FormatHelper.ArrayOfLines(row.Cells[ci].ToString()));
                        }
                        string[] lsa = new string[lrowlines.Count];
                        // The array allocated on the previous line is replaced by the one ToArray
                        // returns.
                        lsa = (string[])lrowlines.ToArray(typeof(string));

                        // Each row becomes one record, so header rows and data rows share the same
                        // format.
                        PrintCsvArray(lsa);
                    }
                }
            }
        }

        /// <summary>
        /// Output a iText as one or more CSV lines
        /// </summary>
        /// <param name="it"></param>
        protected override void ITextProcessor(iText it)
        {
            PrintCsvLines(FormatHelper.ArrayOfLines(it.Text));
        }

        protected override void IParaProcessor(iPara p)
        {
            foreach (iText it in p.Texts)
            {
                // Every text in the paragraph is written as its own lines, followed by one blank
                // line.
                ITextProcessor(it);
            }
            WriteNewLine();
        }

        /// <summary>
        /// Line seperators would be ignored as they would not add value to CSV dump,
        /// </summary>
        /// <param name="ils"></param>
        protected override void ILineProcessor(iLineSeparator ils)
        {
            // a line has no meaning with CSV files, ignore it
        }

        protected override void IReplacementProcessor(iReplacement repl)
        {
        }

        protected override void IDocFieldProcessor(iDocField idf)
        {
        }

        /// <summary>
        /// Copy the file content straight into the CSV output
        /// </summary>
        /// <param name="ifile"></param>
        protected override void IFileProcessor(iFile ifile)
        {
            try
            {
                // The file bytes are copied raw into the output, bypassing the ASCII writer. The
                // flushes first push out pending text so the bytes land after it. A file that
                // fails to open or copy is skipped silently.
                FileStream fs = ifile.FileInfo.Open(FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                Output.Flush();
                Output.BaseStream.Flush();
                Utilities.StreamTransfer(fs, true, Output.BaseStream, false);
                Output.BaseStream.Flush();
                WriteNewLine();
            }
            catch // files that cannot be read are skipped
            {
            }
        }

        protected override void IPageBreakProcessor(iPageBreak ipb)
        {
        }

        /// <summary>
        /// Writes the values as one record, each value quoted and comma separated
        /// </summary>
        /// <param name="pValues"></param>
        private void PrintCsvArray(string[] pValues)
        {
            // An empty array still produces a blank line.
            if (pValues.Length > 0)
            {
                WriteString(GetQuotedString(pValues[0], false));
                for (int pvi = 1; pvi < pValues.Length; pvi++)
                {
                    WriteString(GetQuotedString(pValues[pvi], true));
                }
            }
            WriteNewLine();
        }

        private void PrintCsvLines(string[] pValues)
        {
            for (int pvi = 0; pvi < pValues.Length; pvi++)
            {
                WriteLine(GetQuotedString(pValues[pvi], false));
            }
        }

        private string GetQuotedString(string str, bool pCommaPrefix)
        {
            // Embedded double quotes become single quotes, so fields never need escaping. For
            // example, say "hi" is written as "say 'hi'".
            return (pCommaPrefix ? "," : string.Empty) + '"' + str.Replace('"', '\'') + '"';
        }

        protected override void PrintPageHeader()
        {
            if (report.Header != null)
            {
                iTable head = report.Header;
                ITableProcessor(head);
            }
        }

        protected override void PrintTitle()
        {
            if (report.Title != null)
            {
                IParaProcessor(report.Title);
            }
        }

        private void WriteLine(string line)
        {
            WriteLines(Output, new string[] { line });
        }

        private void WriteLine(StreamWriter sw, string line)
        {
            WriteLines(sw, new string[] { line });
        }

        private void WriteLines(string[] lines)
        {
            WriteLines(Output, lines);
        }

        private void WriteLines(StreamWriter sw, string[] lines)
        {
            foreach (string line in lines)
            {
                sw.WriteLine(line);
            }
        }

        private void WriteNewLine()
        {
            WriteNewLine(Output);
        }

        private void WriteNewLine(StreamWriter sw)
        {
            sw.WriteLine();
        }

        private void WriteString(string str)
        {
            WriteString(Output, str);
        }

        private void WriteString(StreamWriter sw, string str)
        {
            sw.Write(str);
        }
    }
}
