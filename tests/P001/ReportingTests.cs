using System;
using System.Collections;
using System.IO;
using System.Text.RegularExpressions;
using abstraction.reporting;
using abstraction.reporting.engines;
using Xunit;

namespace Enterprise.Tests.P001
{
    public class ReportingTests
    {
        /// <summary>Title, a header with a merged cell and the page number, paragraphs, a table with a multi-line cell and a total, a page break and a replacement</summary>
        private static iPage BuildReport()
        {
            iPage lPage = Reporting.NewReport();
            lPage.SetTitle("Statement of <<client>>");
            iTable lHeader = lPage.AddHeader();
            lHeader.ConstructColumns(new int[] { 20, 20, 0 });
            iRow lHRow = lHeader.NewRow();
            lHRow.Values(new string[] { "Acme", "Traders", "" });
            lHRow.MergeMany(0, 2);
            // The third header cell becomes the page-number holder. The TXT test expects "Pg 1"
            // and then "Pg 2" in it, and the ODT test expects "Pg <PageNumber/>".
            lPage.PageNo = lHRow[2];
            lPage.AddPara("First <<client>> paragraph", RTextStyle.Bold, RTextSize.Normal, RHAlignment.Left, lPage.Width);
            lPage.AddPara("Plain paragraph");
            iTable lTable = lPage.AddTable();
            lTable.ConstructColumns(new int[] { 0, 15, 15 });
            lTable.NewRow().Values(new string[] { "Sales\nexport", "100", "200" });
            iRow lTotal = lTable.NewRow();
            lTotal.Values(new string[] { "Total", "100", "200" });
            lTotal.TotalCell(RTotals.Total, 1, 2);
            lPage.AddPageBreak();
            lPage.AddPara("Second page");
            // The "client" key is replaced in both the title and the first paragraph. The ODT test
            // checks both "Statement of Ravi" and "First Ravi paragraph".
            lPage.AddReplacements(new string[] { "client" }, new string[] { "Ravi" });
            return lPage;
        }

        private static string Render(string pKey)
        {
            return Render(pKey, BuildReport());
        }

        private static string Render(string pKey, iPage pPage)
        {
            // A new GUID-named folder per render keeps runs from sharing one output file. The file
            // read back is whatever path sits under OUTPUT_FILENAME after the engine has run.
            string lDir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "p001" + Guid.NewGuid())).FullName;
            Hashtable lOptions = new Hashtable();
            lOptions[ReportEngine.OUTPUT_FILENAME] = Path.Combine(lDir, "report");
            ReportEngine.GetEngine(pKey, lOptions).GenerateReport(pPage);
            return File.ReadAllText((string)lOptions[ReportEngine.OUTPUT_FILENAME]);
        }

        [Fact]
        public void TextRepeatsTheSameHeaderOnTheNextPage()
        {
            // Pages are split on form feeds. The single AddPageBreak in BuildReport must therefore
            // give exactly two pages.
            string[] lPages = Render("TXT").Split('\f');
            Assert.Equal(2, lPages.Length);
            string lHeader1 = lPages[0].Split('\n')[0], lHeader2 = lPages[1].Split('\n')[0];
            Assert.Contains("Pg 1", lHeader1);
            // The header on the second page must be identical to the first apart from the page
            // number.
            Assert.Equal(lHeader1.Replace("Pg 1", "Pg 2"), lHeader2);
            Assert.Contains("===============", lPages[0]);
            Assert.Contains("Second page", lPages[1]);
            // The lower-case key "txt" must also select the text engine.
            Assert.Contains("Second page", Render("txt"));
        }

        [Fact]
        public void TextClosesATableWhoseLastRowFillsThePage()
        {
            iPage lPage = Reporting.NewReport();
            // 59 lines of text followed by a five-line cell push the last row to the end of the
            // page. The test only requires that the row's last line, "last", is still written.
            string[] lLines = new string[59];
            for (int i = 0; i < lLines.Length; i++) lLines[i] = "line " + i;
            lPage.AddPara(lLines);
            iTable lTable = lPage.AddTable(RVAlignment.Top, RBorders.Bottom, RTextStyle.None, RTextSize.Normal, RHAlignment.Left, lPage.Width);
            lTable.ConstructColumns(new int[] { 0 });
            lTable.NewRow().Values(new string[] { "a\nb\nc\nd\nlast" });
            Assert.Contains("last", Render("TXT", lPage));
        }

        [Fact]
        public void CsvWritesEachLineOfACellAsAField()
        {
            // The two lines of "Sales\nexport" come out as two separate quoted fields, ahead of
            // the row's other values.
            Assert.Contains("\"Sales\",\"export\",\"100\",\"200\"", Render("CSV"));
        }

        [Fact]
        public void OdtKeepsHeaderTablesBreaksAndReplacements()
        {
            string lOdt = Render("ODT");
            // Strips the run tags and the "{props} " paragraph prefixes so the text can be matched
            // as plain text. lOdt itself keeps them for the format checks below.
            string lPlain = Regex.Replace(lOdt, "<Char[^>]*>|</>|\\{[^}]*\\} ", "");
            Assert.Contains("| Acme / Traders | Pg <PageNumber/> |", lPlain);
            Assert.Contains("Statement of Ravi", lPlain);
            Assert.Contains("<CharWeight=150; CharPosture=NONE; CharUnderline=0>First Ravi paragraph", lOdt);
            Assert.Contains("<CharWeight=100; CharPosture=NONE; CharUnderline=0>Plain paragraph", lOdt);
            Assert.Matches("TopBorder=10/10/0; BottomBorder=20/20/0;[^|]*>200<", lOdt);
            // The paragraph after the page break must carry the ar_page page style.
            Assert.Matches("PageDescName=ar_page} [^>]*>Second page", lOdt);
        }

        [Fact]
        public void Figures2WordsIndianGroupsInCroresAndLacs()
        {
            // 1234567890 is grouped as 123,45,67,890: 123 crore, 45 lac, 67 thousand and 890.
            Assert.Equal("One Hundred Twenty Three Crore Forty Five Lac Sixty Seven Thousand Eight Hundred Ninety",
                abstraction.reporting.utilities.Utilities.Figures2WordsIndian(1234567890));
        }
    }
}
