// Stand-in for the office process (OpenOffice Writer reached through UNO). There is no office and
// no CLI-UNO bridge here: this is an in-process text document that keeps what the caller sends -
// paragraphs with their properties, text with its character properties, tables and their cells,
// fields, page styles with their headers, user field masters, find/replace - and writes it out on
// store/storeAsURL as plain UTF-8 text (in place of an ODF file), so a run can be read. Loading a
// file reads that text form back: its styles, field masters and body paragraphs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using unoidl.com.sun.star.beans;
using unoidl.com.sun.star.container;
using unoidl.com.sun.star.frame;
using unoidl.com.sun.star.lang;
using unoidl.com.sun.star.style;
using unoidl.com.sun.star.table;
using unoidl.com.sun.star.text;
using unoidl.com.sun.star.util;
using Any = uno.Any;

namespace unoidl.standin
{
    /// <summary>Renders property values for the stored text form</summary>
    internal static class Dump
    {
        internal static string Format(object pValue)
        {
            if (pValue == null) return "";
            BorderLine lLine = pValue as BorderLine;
            if (lLine != null) return lLine.InnerLineWidth + "/" + lLine.OuterLineWidth + "/" + lLine.LineDistance;
            TableBorder lBorder = pValue as TableBorder;
            if (lBorder != null)
                return "top " + Format(lBorder.TopLine) + " bottom " + Format(lBorder.BottomLine) + " left " + Format(lBorder.LeftLine)
                    + " right " + Format(lBorder.RightLine) + " hori " + Format(lBorder.HorizontalLine) + " vert " + Format(lBorder.VerticalLine);
            TableColumnSeparator[] lSeps = pValue as TableColumnSeparator[];
            if (lSeps != null)
            {
                List<string> lPos = new List<string>();
                foreach (TableColumnSeparator lSep in lSeps) lPos.Add(lSep.Position.ToString());
                return string.Join(",", lPos.ToArray());
            }
            unoidl.com.sun.star.awt.Size lSize = pValue as unoidl.com.sun.star.awt.Size;
            if (lSize != null) return lSize.Width + "x" + lSize.Height;
            if (pValue is TextBody) return "(text)";
            return Convert.ToString(pValue, CultureInfo.InvariantCulture);
        }

        internal static int ToInt(object pValue)
        {
            if (pValue == null) return 0;
            unoidl.com.sun.star.awt.Size lSize = pValue as unoidl.com.sun.star.awt.Size;
            if (lSize != null) return lSize.Width;
            string lText = Convert.ToString(pValue, CultureInfo.InvariantCulture);
            int lX = lText.IndexOf('x');
            return int.Parse(lX < 0 ? lText : lText.Substring(0, lX), CultureInfo.InvariantCulture);
        }
    }

    /// <summary>Properties kept by name, in the order they were first set</summary>
    internal class PropertyBag : XPropertySet, XPropertySetInfo
    {
        internal List<string> mNames = new List<string>();
        internal Dictionary<string, Any> mValues = new Dictionary<string, Any>();

        public virtual void setPropertyValue(string pName, Any pValue)
        {
            if (!mValues.ContainsKey(pName)) mNames.Add(pName);
            mValues[pName] = pValue;
        }

        public virtual Any getPropertyValue(string pName)
        {
            Any lAny;
            // An unset name gives void here, or what a subclass's Default supplies; the office's
            // XPropertySet raises UnknownPropertyException for a property the object does not
            // have.
            return mValues.TryGetValue(pName, out lAny) ? lAny : Default(pName);
        }

        /// <summary>Value of a property that was never set: void unless the object knows it</summary>
        protected virtual Any Default(string pName)
        {
            return new Any(typeof(void), null);
        }

        public XPropertySetInfo getPropertySetInfo()
        {
            return this;
        }

        /// <summary>
        /// Lists only the properties that have been set, and fills in nothing but their names; the
        /// office lists every property the object supports, with its type and attributes.
        /// </summary>
        public Property[] getProperties()
        {
            List<Property> lProps = new List<Property>();
            foreach (string lName in mNames)
            {
                Property lProp = new Property();
                lProp.Name = lName;
                lProps.Add(lProp);
            }
            return lProps.ToArray();
        }

        internal string FormatProps(Predicate<string> pWhich)
        {
            List<string> lParts = new List<string>();
            foreach (string lName in mNames)
            {
                if (pWhich(lName)) lParts.Add(lName + "=" + Dump.Format(mValues[lName].Value));
            }
            return string.Join("; ", lParts.ToArray());
        }
    }

    internal class Run
    {
        public string Text;
        public string Format;
        public TextField Field;
    }

    internal class Paragraph : PropertyBag
    {
        internal List<Run> mRuns = new List<Run>();
    }

    /// <summary>A text: the document body, a page header or a table cell</summary>
    internal class TextBody : PropertyBag, XText
    {
        internal TextDocument mDoc;
        internal List<object> mBlocks = new List<object>();

        internal TextBody(TextDocument pDoc)
        {
            mDoc = pDoc;
            mBlocks.Add(new Paragraph());
        }

        /// <summary>Text is only ever added at the end, so the last block is where cursors stand</summary>
        internal Paragraph Current
        {
            get { return (Paragraph)mBlocks[mBlocks.Count - 1]; }
        }

        public XTextCursor createTextCursor()
        {
            return new TextCursor(this);
        }

        /// <summary>
        /// The range only lends its character properties, and pAbsorb is ignored: text always goes
        /// at the end of the last paragraph. The office inserts at the range and, when pAbsorb is
        /// true, replaces the range's text.
        /// </summary>
        public void insertString(XTextRange pRange, string pString, bool pAbsorb)
        {
            Run lRun = new Run();
            lRun.Text = pString;
            TextCursor lCursor = pRange as TextCursor;
            lRun.Format = lCursor == null ? "" : lCursor.FormatProps(IsCharProp);
            Current.mRuns.Add(lRun);
        }

        /// <summary>
        /// Only PARAGRAPH_BREAK has an effect here; the office also inserts line breaks, hyphens
        /// and the other control characters.
        /// </summary>
        public void insertControlCharacter(XTextRange pRange, short pControlCharacter, bool pAbsorb)
        {
            if (pControlCharacter == ControlCharacter.PARAGRAPH_BREAK)
            {
                // the new paragraph carries on the attributes of the one split, but not its page break
                Paragraph lNew = new Paragraph();
                foreach (string lName in Current.mNames)
                {
                    if (lName != "PageDescName") lNew.setPropertyValue(lName, Current.mValues[lName]);
                }
                mBlocks.Add(lNew);
            }
        }

        /// <summary>
        /// The range is ignored: a table always goes in before the last paragraph, and a field at
        /// the end of that paragraph.
        /// </summary>
        public void insertTextContent(XTextRange pRange, XTextContent pContent, bool pAbsorb)
        {
            TextTable lTable = pContent as TextTable;
            if (lTable != null)
            {
                lTable.mOwner = this;
                mBlocks.Insert(mBlocks.Count - 1, lTable);
                return;
            }
            Run lRun = new Run();
            lRun.Field = (TextField)pContent;
            Current.mRuns.Add(lRun);
        }

        public void setString(string pString)
        {
            mBlocks.Clear();
            mBlocks.Add(new Paragraph());
            insertString(null, pString, false);
        }

        internal static bool IsCharProp(string pName)
        {
            return pName.StartsWith("Char");
        }

        /// <summary>Page style in force at the end of the text: the last page break's, else the first page style</summary>
        internal string PageStyleAtEnd()
        {
            for (int b = mBlocks.Count - 1; b >= 0; b--)
            {
                Paragraph lPara = mBlocks[b] as Paragraph;
                if (lPara != null && lPara.mValues.ContainsKey("PageDescName")) return (string)lPara.mValues["PageDescName"].Value;
            }
            string[] lNames = mDoc.Family("PageStyles").getElementNames();
            return lNames.Length > 0 ? lNames[0] : null;
        }

        internal IEnumerable<Paragraph> AllParagraphs()
        {
            foreach (object lBlock in mBlocks)
            {
                if (lBlock is Paragraph) yield return (Paragraph)lBlock;
                else foreach (TableCell lCell in ((TextTable)lBlock).mCells)
                        foreach (Paragraph lPara in lCell.AllParagraphs()) yield return lPara;
            }
        }

        internal void Write(TextWriter pOut, string pIndent)
        {
            foreach (object lBlock in mBlocks)
            {
                Paragraph lPara = lBlock as Paragraph;
                if (lPara != null) pOut.WriteLine(pIndent + "{" + lPara.FormatProps(n => true) + "} " + ParaText(lPara));
                else ((TextTable)lBlock).Write(pOut, pIndent);
            }
        }

        internal static string ParaText(Paragraph pPara)
        {
            StringBuilder lSb = new StringBuilder();
            foreach (Run lRun in pPara.mRuns)
            {
                if (lRun.Field != null) lSb.Append("<" + lRun.Field.mKind + "/>");
                else if (lRun.Format.Length > 0) lSb.Append("<" + lRun.Format + ">" + lRun.Text + "</>");
                else lSb.Append(lRun.Text);
            }
            return lSb.ToString().Replace("\n", "\\n");
        }
    }

    /// <summary>A cursor standing at the end of its text: character properties stay with the cursor, paragraph properties go to the paragraph</summary>
    internal class TextCursor : PropertyBag, XTextCursor, unoidl.com.sun.star.document.XDocumentInsertable
    {
        private TextBody mText;

        internal TextCursor(TextBody pText)
        {
            mText = pText;
        }

        public override void setPropertyValue(string pName, Any pValue)
        {
            if (TextBody.IsCharProp(pName)) base.setPropertyValue(pName, pValue);
            else mText.Current.setPropertyValue(pName, pValue);
        }

        public override Any getPropertyValue(string pName)
        {
            if (pName == "PageStyleName") return new Any(mText.PageStyleAtEnd());
            return TextBody.IsCharProp(pName) ? base.getPropertyValue(pName) : mText.Current.getPropertyValue(pName);
        }

        /// <summary>All text goes in at the end, so the cursor already stands there</summary>
        public void gotoEnd(bool pExpand)
        {
        }

        /// <summary>
        /// Reads only the stub's own text form, keeps only its body, and ignores the options; the
        /// office inserts any file it has an import filter for.
        /// </summary>
        public void insertDocumentFromURL(string pUrl, PropertyValue[] pOptions)
        {
            TextDocument lDoc = TextDocument.Load(pUrl);
            lDoc.mBody.mBlocks.RemoveAt(lDoc.mBody.mBlocks.Count - 1);
            mText.mBlocks.InsertRange(mText.mBlocks.Count - 1, lDoc.mBody.mBlocks);
        }
    }

    internal class TableCell : TextBody, XCell
    {
        internal string mName;

        internal TableCell(TextDocument pDoc, string pName) : base(pDoc)
        {
            mName = pName;
        }

        protected override Any Default(string pName)
        {
            if (pName.EndsWith("Border")) return new Any(typeof(BorderLine), new BorderLine());
            return base.Default(pName);
        }
    }

    internal class TextTable : PropertyBag, XTextTable
    {
        internal TextDocument mDoc;
        internal TextBody mOwner;
        internal int mRows, mColumns;
        internal List<TableCell> mCells = new List<TableCell>();

        internal TextTable(TextDocument pDoc)
        {
            mDoc = pDoc;
        }

        public void initialize(int pRows, int pColumns)
        {
            mRows = pRows;
            mColumns = pColumns;
            for (int r = 0; r < pRows; r++)
                for (int c = 0; c < pColumns; c++)
                    mCells.Add(new TableCell(mDoc, ((char)('A' + c)).ToString() + (r + 1)));
        }

        public XCell getCellByName(string pCellName)
        {
            return mCells.Find(c => c.mName == pCellName);
        }

        protected override Any Default(string pName)
        {
            switch (pName)
            {
                case "Width":
                    // the text width of the page style the table stands in
                    Style lPage = mDoc.Family("PageStyles").Find(mOwner.PageStyleAtEnd());
                    return new Any(lPage == null ? 0 : Dump.ToInt(lPage.Resolve("Size")) - Dump.ToInt(lPage.Resolve("LeftMargin")) - Dump.ToInt(lPage.Resolve("RightMargin")));
                case "TableBorder":
                    return new Any(typeof(TableBorder), new TableBorder());
                case "TableColumnSeparators":
                    TableColumnSeparator[] lSeps = new TableColumnSeparator[Math.Max(0, mColumns - 1)];
                    for (int s = 0; s < lSeps.Length; s++)
                    {
                        lSeps[s] = new TableColumnSeparator();
                        lSeps[s].Position = (short)(10000 * (s + 1) / mColumns);
                    }
                    return new Any(typeof(TableColumnSeparator[]), lSeps);
            }
            return base.Default(pName);
        }

        internal void Write(TextWriter pOut, string pIndent)
        {
            pOut.WriteLine(pIndent + "table " + mRows + "x" + mColumns + " {" + FormatProps(n => true) + "}");
            for (int r = 0; r < mRows; r++)
            {
                StringBuilder lRow = new StringBuilder(pIndent + "|");
                for (int c = 0; c < mColumns; c++)
                {
                    TableCell lCell = mCells[r * mColumns + c];
                    List<string> lParas = new List<string>();
                    foreach (object lBlock in lCell.mBlocks) lParas.Add(lBlock is Paragraph ? TextBody.ParaText((Paragraph)lBlock) : "(table)");
                    lRow.Append(" {" + lCell.FormatProps(n => true) + "} " + string.Join(" / ", lParas.ToArray()) + " |");
                }
                pOut.WriteLine(lRow.ToString());
            }
        }
    }

    internal class TextField : PropertyBag, XTextField
    {
        internal string mKind;

        internal TextField(string pKind)
        {
            mKind = pKind;
        }
    }

    internal class Style : PropertyBag, XStyle
    {
        internal TextDocument mDoc;
        internal string mFamily, mName, mParent;
        private TextBody mHeader;

        internal Style(TextDocument pDoc, string pFamily)
        {
            mDoc = pDoc;
            mFamily = pFamily;
        }

        public string getName() { return mName; }
        public void setName(string pName) { mName = pName; }
        public void setParentStyle(string pParentStyle) { mParent = pParentStyle; }

        protected override Any Default(string pName)
        {
            if (pName == "HeaderText" && getPropertyValue("HeaderIsOn").Value is bool && (bool)getPropertyValue("HeaderIsOn").Value)
            {
                if (mHeader == null) mHeader = new TextBody(mDoc);
                return new Any(typeof(XText), mHeader);
            }
            return base.Default(pName);
        }

        /// <summary>Value set on this style or inherited from its parent</summary>
        internal object Resolve(string pName)
        {
            if (mValues.ContainsKey(pName)) return mValues[pName].Value;
            Style lParent = mParent == null ? null : mDoc.Family(mFamily).Find(mParent);
            return lParent == null ? null : lParent.Resolve(pName);
        }

        internal void Write(TextWriter pOut)
        {
            pOut.WriteLine("style " + mFamily + " " + mName + (mParent == null ? "" : " parent=" + mParent));
            foreach (string lName in mNames)
            {
                if (lName != "HeaderText") pOut.WriteLine("  " + lName + "=" + Dump.Format(mValues[lName].Value));
            }
            if (mHeader != null)
            {
                pOut.WriteLine("  header:");
                mHeader.Write(pOut, "    ");
            }
        }
    }

    /// <summary>Named elements in the order inserted</summary>
    internal class NameContainer<T> : XNameContainer where T : class
    {
        internal List<string> mNames = new List<string>();
        internal List<T> mItems = new List<T>();

        public Any getByName(string pName)
        {
            T lItem = Find(pName);
            // The office raises NoSuchElementException here, not ArgumentException.
            if (lItem == null) throw new ArgumentException("No element named " + pName);
            return new Any(typeof(T), lItem);
        }

        public string[] getElementNames()
        {
            return mNames.ToArray();
        }

        public void insertByName(string pName, Any pElement)
        {
            // The office raises ElementExistException here, not ArgumentException.
            if (mNames.Contains(pName)) throw new ArgumentException("Element exists: " + pName);
            mNames.Add(pName);
            mItems.Add((T)pElement.Value);
        }

        internal T Find(string pName)
        {
            int i = mNames.IndexOf(pName);
            return i < 0 ? null : mItems[i];
        }
    }

    internal class Enumeration : XEnumeration, XEnumerationAccess, XRefreshable
    {
        private List<object> mItems;
        private int mNext;

        internal Enumeration(IEnumerable<object> pItems)
        {
            mItems = new List<object>(pItems);
        }

        public XEnumeration createEnumeration() { return new Enumeration(mItems); }
        public bool hasMoreElements() { return mNext < mItems.Count; }
        public Any nextElement() { return new Any(typeof(object), mItems[mNext++]); }

        /// <summary>Fields are rendered from their masters when the document is stored, so nothing is cached to refresh</summary>
        public void refresh()
        {
        }
    }

    internal class ReplaceDescriptor : PropertyBag, XReplaceDescriptor
    {
        internal string mSearch, mReplace;
        public void setSearchString(string pString) { mSearch = pString; }
        public void setReplaceString(string pString) { mReplace = pString; }
    }

    internal class TextDocument : XComponent, XTextDocument, XModel, XStorable, XCloseable, XTextFieldsSupplier,
        XMultiServiceFactory, XReplaceable, XStyleFamiliesSupplier
    {
        internal string mUrl = "";
        internal PropertyValue[] mArgs = new PropertyValue[0];
        internal TextBody mBody;
        internal NameContainer<NameContainer<Style>> mFamilies = new NameContainer<NameContainer<Style>>();
        internal NameContainer<PropertyBag> mMasters = new NameContainer<PropertyBag>();

        internal TextDocument()
        {
            mBody = new TextBody(this);
        }

        internal NameContainer<Style> Family(string pName)
        {
            NameContainer<Style> lFamily = mFamilies.Find(pName);
            if (lFamily == null) mFamilies.insertByName(pName, new Any(typeof(object), lFamily = new NameContainer<Style>()));
            return lFamily;
        }

        internal void AddStyle(string pFamily, string pName, string pParent)
        {
            Style lStyle = new Style(this, pFamily);
            lStyle.setName(pName);
            lStyle.mParent = pParent;
            Family(pFamily).insertByName(pName, new Any(typeof(Style), lStyle));
        }

        #region reading and writing the stored text form
        /// <summary>A new document from the Writer factory: its default page and paragraph style</summary>
        internal static TextDocument Blank()
        {
            TextDocument lDoc = new TextDocument();
            lDoc.AddStyle("PageStyles", "Standard", null);
            lDoc.AddStyle("ParagraphStyles", "Standard", null);
            return lDoc;
        }

        internal static TextDocument Load(string pUrl)
        {
            TextDocument lDoc = new TextDocument();
            lDoc.mUrl = pUrl;
            PropertyBag lTarget = null;
            bool lInBody = false;
            foreach (string lLine in File.ReadAllLines(new Uri(pUrl).LocalPath, Encoding.UTF8))
            {
                if (lInBody)
                {
                    Match lPara = Regex.Match(lLine, @"^\{(.*?)\} (.*)$");
                    if (lPara.Success)
                    {
                        foreach (string lProp in lPara.Groups[1].Value.Split(new string[] { "; " }, StringSplitOptions.RemoveEmptyEntries))
                        {
                            int lEq = lProp.IndexOf('=');
                            lDoc.mBody.Current.setPropertyValue(lProp.Substring(0, lEq), new Any(lProp.Substring(lEq + 1)));
                        }
                        lDoc.mBody.insertString(null, lPara.Groups[2].Value, false);
                    }
                    else lDoc.mBody.insertString(null, lLine.Trim(), false);
                    lDoc.mBody.insertControlCharacter(null, ControlCharacter.PARAGRAPH_BREAK, false);
                    continue;
                }
                string[] lWords = lLine.Trim().Split(' ');
                if (lLine.StartsWith("style "))
                {
                    lDoc.AddStyle(lWords[1], lWords[2], lWords.Length > 3 ? lWords[3].Substring("parent=".Length) : null);
                    lTarget = lDoc.Family(lWords[1]).Find(lWords[2]);
                }
                else if (lLine.StartsWith("field "))
                {
                    lDoc.mMasters.insertByName(lWords[1], new Any(typeof(PropertyBag), lTarget = new PropertyBag()));
                }
                else if (lLine.StartsWith("body:"))
                {
                    lInBody = true;
                }
                else if (lLine.StartsWith("  ") && !lLine.StartsWith("   ") && lLine.Contains("=") && lTarget != null)
                {
                    int lEq = lLine.IndexOf('=');
                    lTarget.setPropertyValue(lLine.Substring(2, lEq - 2), new Any(lLine.Substring(lEq + 1)));
                }
            }
            return lDoc;
        }

        private void Write(string pUrl)
        {
            // Writes UTF-8 text, not an ODF package.
            using (StreamWriter lOut = new StreamWriter(new Uri(pUrl).LocalPath, false, new UTF8Encoding(false)))
            {
                foreach (NameContainer<Style> lFamily in mFamilies.mItems)
                    foreach (Style lStyle in lFamily.mItems) lStyle.Write(lOut);
                for (int m = 0; m < mMasters.mNames.Count; m++)
                {
                    lOut.WriteLine("field " + mMasters.mNames[m]);
                    foreach (string lName in mMasters.mItems[m].mNames)
                        lOut.WriteLine("  " + lName + "=" + Dump.Format(mMasters.mItems[m].mValues[lName].Value));
                }
                lOut.WriteLine("body:");
                mBody.Write(lOut, "");
            }
        }
        #endregion

        public XText getText() { return mBody; }
        public string getURL() { return mUrl; }
        public PropertyValue[] getArgs() { return mArgs; }
        public void store() { Write(mUrl); }
        /// <summary>
        /// pArguments is ignored; in the office a FilterName among them chooses the format of the
        /// stored file.
        /// </summary>
        public void storeAsURL(string pUrl, PropertyValue[] pArguments) { mUrl = pUrl; Write(pUrl); }
        public void close(bool pDeliverOwnership) { ServiceManager.Instance.mDesktop.mComponents.Remove(this); }
        public XNameAccess getStyleFamilies() { return mFamilies; }
        public XNameAccess getTextFieldMasters() { return mMasters; }

        public XEnumerationAccess getTextFields()
        {
            List<object> lFields = new List<object>();
            foreach (Paragraph lPara in mBody.AllParagraphs())
                foreach (Run lRun in lPara.mRuns) if (lRun.Field != null) lFields.Add(lRun.Field);
            return new Enumeration(lFields);
        }

        public object createInstance(string pServiceSpecifier)
        {
            switch (pServiceSpecifier)
            {
                // Only these three services are known here, and any other name gives null; the
                // office's document factory offers many more.
                case "com.sun.star.text.TextTable": return new TextTable(this);
                case "com.sun.star.text.TextField.PageNumber": return new TextField("PageNumber");
                case "com.sun.star.style.PageStyle": return new Style(this, "PageStyles");
            }
            return null;
        }

        public XReplaceDescriptor createReplaceDescriptor()
        {
            return new ReplaceDescriptor();
        }

        /// <summary>Replaces in the body, its tables and the page headers; returns the number of finds</summary>
        public int replaceAll(XSearchDescriptor pDescriptor)
        {
            ReplaceDescriptor lDesc = (ReplaceDescriptor)pDescriptor;
            object lRegex = lDesc.getPropertyValue("SearchRegularExpression").Value;
            string lPattern = (lRegex is bool && (bool)lRegex) ? lDesc.mSearch : Regex.Escape(lDesc.mSearch);
            List<TextBody> lTexts = new List<TextBody>();
            lTexts.Add(mBody);
            foreach (Style lStyle in Family("PageStyles").mItems)
            {
                object lHeader = lStyle.getPropertyValue("HeaderText").Value;
                if (lHeader != null) lTexts.Add((TextBody)lHeader);
            }
            int lCount = 0;
            foreach (TextBody lText in lTexts)
                foreach (Paragraph lPara in lText.AllParagraphs())
                    foreach (Run lRun in lPara.mRuns)
                    {
                        if (lRun.Text == null) continue;
                        lCount += Regex.Matches(lRun.Text, lPattern).Count;
                        lRun.Text = Regex.Replace(lRun.Text, lPattern, (lDesc.mReplace ?? "").Replace("$", "$$"));
                    }
            return lCount;
        }
    }

    internal class Desktop : XDesktop, XComponentLoader
    {
        internal List<TextDocument> mComponents = new List<TextDocument>();

        public XComponent loadComponentFromURL(string pUrl, string pTargetFrameName, int pSearchFlags, PropertyValue[] pArguments)
        {
            // The target frame name and the search flags are ignored, and any URL other than the
            // Writer factory is read as the stub's text form; the office opens the document in a
            // frame and picks an import filter by the file's type.
            TextDocument lDoc = pUrl == "private:factory/swriter" ? TextDocument.Blank() : TextDocument.Load(pUrl);
            lDoc.mArgs = pArguments;
            mComponents.Add(lDoc);
            return lDoc;
        }

        public XEnumerationAccess getComponents()
        {
            return new Enumeration(mComponents.ConvertAll(d => (object)d));
        }

        public XComponent getCurrentComponent()
        {
            return mComponents.Count == 0 ? null : mComponents[mComponents.Count - 1];
        }
    }

    /// <summary>The office's service manager and component context</summary>
    internal class ServiceManager : unoidl.com.sun.star.uno.XComponentContext, XMultiComponentFactory, XMultiServiceFactory
    {
        internal static readonly ServiceManager Instance = new ServiceManager();
        internal Desktop mDesktop = new Desktop();

        public XMultiComponentFactory getServiceManager()
        {
            return this;
        }

        public object createInstance(string pServiceSpecifier)
        {
            // Only the Desktop service is created; any other name gives null.
            return pServiceSpecifier == "com.sun.star.frame.Desktop" ? mDesktop : null;
        }
    }
}
