/*
 * Checks that the RTF report generator replaces double-angle-bracket keys with Hashtable values,
 * even when control words or groups split the key.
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
            // Each bracket here is split by a bold control word, and the brackets are expected to
            // go while the formatting stays.
            Assert.Equal(@"{\rtf1 Dear Ravi of \b Pune\b }", lGen.generateReport(@"{\rtf1 Dear <<Name>> of <\b <City>\b >}", lValues));
            // Keys ended by braces, and lone signs that stay text.
            Assert.Equal(@"{\rtf1 {\b \i Ravi\b0} {\b Pune\b0}}", lGen.generateReport(@"{\rtf1 <<{\b \i Name\b0}>> <<{\b City\b0}>>}", lValues));
            // Unmatched brackets are expected to be dropped while the text and control words
            // around them remain.
            Assert.Equal(@"{\rtf1 5 \b 6\b0  and Ravi, see  \i x}", lGen.generateReport(@"{\rtf1 5 <\b 6\b0  and <<Name>>, see << \i x}", lValues));
            Assert.Equal(@"{\rtf1 Ravi 5 \b 6\b0}", lGen.generateReport(@"{\rtf1 <<Name>> 5 >\b 6\b0}", lValues));
        }
    }
}
