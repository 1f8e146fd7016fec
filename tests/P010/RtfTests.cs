/*
 * Checks that generateReport fills <<Key>> placeholders from a Hashtable, including a key whose
 * angle brackets are split by \b formatting codes, which stay in the output.
 */
using System;
using System.Collections;
using RTFReportEngine;
using Xunit;

namespace Enterprise.Tests.P010
{
    public class RtfTests
    {
        [Fact]
        public void GenerateReportReplacesKeysAlsoWhenSplitByFormatting()
        {
            Hashtable lValues = new Hashtable();
            lValues["Name"] = "Ravi";
            lValues["City"] = "Pune";
            IRTFReportGenerator lGen = new RTFReportGenerator();
            Assert.Equal(@"{\rtf1 Dear Ravi of \b Pune\b }", lGen.generateReport(@"{\rtf1 Dear <<Name>> of <\b <City>\b >}", lValues));
        }
    }
}
