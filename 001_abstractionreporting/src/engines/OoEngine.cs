/*
 * Writes a report model into an OpenOffice Writer document through the UNO API, creating the
 * output file name from the settings table and opening it through the OpenOffice wrapper.
 * GenerateReport runs the base step, then renders the page header into the header area of the
 * current page style, then the title, then hands each report element to IElementProcessor, and
 * finally saves and closes. All body content goes through the one shared text cursor of
 * mOpenOffice, so the order of calls is the order of the document. Page and section breaks create
 * numbered page styles derived from "ar_page", and the most recent one is remembered so later
 * plain page breaks reuse it.
 */
using System;
using System.Collections; 
using System.Collections.Generic;
using unoidl.com.sun.star.beans;
using unoidl.com.sun.star.container;
using unoidl.com.sun.star.document;
using unoidl.com.sun.star.style;
using unoidl.com.sun.star.table;
using unoidl.com.sun.star.text;
using unoidl.com.sun.star.util;

using abstraction;
using abstraction.reporting;

namespace abstraction.reporting.engines
{
	/// <summary>
	/// Summary description for OoEngine.
	/// </summary>
	sealed class OoEngine : ReportEngine
	{
		#region Constants and Static Variables.
		/// <summary>
		/// Default extension, used when the settings table has no FILE_EXTENSION entry; the
		/// constructor adds the leading dot.
		/// </summary>
		public const string FileExtension = "odt";

		/// <summary>
		/// UNO lengths are in hundredths of a millimetre, so 2540 units make 25.4 mm, one inch.
		/// </summary>
		public const int OneInch = 2540;
		/// <summary>
		/// A4 (210 x 297 mm) in hundredths of a millimetre; Convert.ToInt32 rounds 21005.80 to
		/// 21006 and 29692.60 to 29693.
		/// </summary>
		public static unoidl.com.sun.star.awt.Size A4Size = new unoidl.com.sun.star.awt.Size(Convert.ToInt32(21005.80), Convert.ToInt32(29692.60));

		public static bool OoHiddenVar = true;
		/// <summary>
		/// Column letters for GetCellName; a column index of 26 or more falls outside this string
		/// and throws.
		/// </summary>
		private const string Alphabets = "ABCDEFGHIJKLMNOPQRSTUVWXYZ";
		#endregion

		internal static ReportEngine GetEngineInstance(System.Collections.Hashtable values)
		{
			return new OoEngine(values);
		}
		
		/// <summary>
		/// Wrapper around the output document; its cursor, text and factories are shared by every
		/// processing method.
		/// </summary>
		private OpenOffice mOpenOffice;
		
		/// <summary>
		/// Suffix for the next created page style name, so the first one is PageStyle1.
		/// </summary>
		private int mPageStyleCtr = 1;
		public OoEngine(System.Collections.Hashtable lValues) : base(lValues)
		{
			object lOfeValue;
			string lFullName;

			// For example, OUTPUT_FILENAME "report" with no FILE_EXTENSION entry gives
			// "report.odt".
			string lFileExt = "." + (((lOfeValue = lValues[ReportEngine.FILE_EXTENSION]) == null) ? FileExtension : (string) lOfeValue);
			string lOutName = (string) lValues[ReportEngine.OUTPUT_FILENAME];
			lFullName = lOutName + lFileExt;
			// A file at the bare output name is copied to the full name before opening, so its
			// content becomes the starting document; File.Copy throws if the full name already
			// exists.
			if (System.IO.File.Exists(lOutName)) 
			{
				System.IO.File.Copy(lOutName, lFullName);
			}

			//replace for oOutput
			lValues[ReportEngine.OUTPUT_FILENAME] = lFullName;
			// Opened only after the copy so the wrapper sees the copied content.
			this.mOpenOffice = new OpenOffice(lFullName);
		}

		/// <summary>
		/// Page style applied by IPageBreakProcessor; starts as "ar_page" and is replaced each time
		/// InsertCreatedStyleWithPageBreak applies a new style.
		/// </summary>
		private string mCurrentPageStyleName = "ar_page";

		#region Public Methods.
		public override void GenerateReport(iPage report)
		{
			// generate the Base report
			base.GenerateReport(report);

			// The header is written into the page style found at the cursor, so it must run before
			// any break moves the cursor to another style.
			PrintPageHeader();
			PrintTitle();

			IEnumerator lElems = this.report.Elements.GetEnumerator();
			while(lElems.MoveNext())
			{
				IElementProcessor((iElement) lElems.Current);
			}

			// Saves and closes only after every element is written; nothing may use mOpenOffice
			// after this.
			this.mOpenOffice.SaveAndClose();
			return;
		}
		#endregion

		#region Document Processing Methods.
		protected override void PrintTitle()
		{
			if (report.Title != null && report.Title.Texts.Count > 0)
			{
				// The style is set once, and each title text is inserted as its own paragraph.
				SetParaStyle("ar_title");
				for(int t = 0; t < report.Title.Texts.Count; t++)
				{
					this.mOpenOffice.xText.insertString(this.mOpenOffice.xTextCursor, 
						FilterText(report.Title.Texts[t].Text), false);
					NewPara(this.mOpenOffice.xText);
				}
			}
		}
		protected override void PrintPageHeader()
		{
			if (report.Header != null && report.Header.Rows.Count > 0)
			{
				// Reads the page style at the cursor so the header is attached to the style the
				// current page uses.
				uno.Any lAny = this.mOpenOffice.xTextCursorPropSet.getPropertyValue("PageStyleName");
				string lStyleName = (string)lAny.Value;
				XStyle lStyle = this.mOpenOffice.GetStyle("PageStyles", lStyleName);
				XPropertySet lStyleProp = (XPropertySet) lStyle;

				{
					// The header must be switched on before HeaderText can be read and written.
					lStyleProp.setPropertyValue("HeaderIsOn", new uno.Any(true));
				}

				XText lHeaderText = (XText) lStyleProp.getPropertyValue("HeaderText").Value;
				// Passing report.PageNo as the page number cell makes ProcessTable put "Pg " and a
				// live page number field into that cell.
				ProcessTable(report.Header, report.PageNo, lHeaderText, 
					lHeaderText.createTextCursor(), 
					this.mOpenOffice.xTextDocMultiSrvFactory);
			}
		}
		protected override void IFileProcessor(iFile ifile)
		{		
			// A missing file is skipped and nothing is inserted.
			if (ifile.FileInfo.Exists)
			{
				// Opens the external file separately only to read its page style.
				OpenOffice lOO= new OpenOffice(ifile.FileInfo.FullName);
				//PageStyle Of the Current Document
				uno.Any lAny = lOO.xTextCursorPropSet.getPropertyValue("PageStyleName");
				string lStyleName = (string)lAny.Value;
				XStyle lExistingStyle = lOO.GetStyle("PageStyles", lStyleName);
				XPropertySet lExistingStyleProp = (XPropertySet) lExistingStyle;

				// The external page layout is copied onto a fresh PageStyleN, so "ar_page" and
				// earlier styles are left unchanged.
				XStyle lExternalFileStyle = this.CreateNewPageStyle();
				XPropertySet lExternalFileStyleProp = (XPropertySet) lExternalFileStyle;

				foreach(unoidl.com.sun.star.beans.Property prop in lExistingStyleProp.getPropertySetInfo().getProperties())
				{
					// Read-only properties are skipped because the style would reject setting
					// them.
					if ((prop.Attributes & (short) unoidl.com.sun.star.beans.PropertyAttribute.READONLY) != (short) unoidl.com.sun.star.beans.PropertyAttribute.READONLY)
					{
						uno.Any prop_res = lExistingStyleProp.getPropertyValue(prop.Name);
						object value = prop_res.Value;
						// Properties with no value are left as inherited from "ar_page".
						if (value != null)
							lExternalFileStyleProp.setPropertyValue(prop.Name, new uno.Any(value.GetType(), value));
					}
				}
				// The external file is closed before its content is inserted from its URL.
				lOO.Close();
				//Set to External document style
				InsertCreatedStyleWithPageBreak(lExternalFileStyle, lExternalFileStyle.getName(), "PageStyles");
				
				//insert External Doc
				XDocumentInsertable lDocInsertable = (XDocumentInsertable) this.mOpenOffice.xTextCursor;
				// insertDocumentFromURL needs a URL, and Uri.AbsoluteUri turns the local path into
				// a file URL.
				lDocInsertable.insertDocumentFromURL(new Uri(ifile.FileInfo.FullName).AbsoluteUri, new unoidl.com.sun.star.beans.PropertyValue[0]);
				// Moves the cursor past the inserted content so later elements follow it.
				this.mOpenOffice.xTextCursor.gotoEnd(false);
			}
		}

		protected override void IPageBreakProcessor(iPageBreak ipb)
		{
			NewPara(this.mOpenOffice.xText);
			// Setting PageDescName on the new paragraph starts a new page in the current style.
			mOpenOffice.xTextCursorPropSet.setPropertyValue("PageDescName", new uno.Any(mCurrentPageStyleName));
		}
		protected override void ISectionBreakProcessor(iSectionBreak isb)
		{
			// A section always starts on a new page with its own style, so a new header only
			// changes pages from here on.
			this.CreateNewPageStyleAndInsertBreak();
			if (isb.NewHeader != null)
			{
				// The report header and page number are replaced so PrintPageHeader writes the new
				// header into the new style.
				report.Header = isb.NewHeader;
				report.PageNo = isb.NewPgNo;
				PrintPageHeader();
			}
		}
		private void CreateNewPageStyleAndInsertBreak()
		{
			XStyle lStyle = CreateNewPageStyle();
			string lStyleName = lStyle.getName();
			XPropertySet lStyleProp = (XPropertySet) lStyle;
			// Gives the section an A4 page instead of the size inherited from "ar_page".
			lStyleProp.setPropertyValue("Size", new uno.Any(typeof(unoidl.com.sun.star.awt.Size), OoEngine.A4Size));
			// Margins in hundredths of a millimetre: 1905 is 0.75 inch on the left, 1270 is 0.5
			// inch on the other sides.
			lStyleProp.setPropertyValue("LeftMargin", new uno.Any(Convert.ToInt32(1905)));
			lStyleProp.setPropertyValue("RightMargin", new uno.Any(Convert.ToInt32(1270)));
			lStyleProp.setPropertyValue("TopMargin", new uno.Any(Convert.ToInt32(1270)));
			lStyleProp.setPropertyValue("BottomMargin", new uno.Any(Convert.ToInt32(1270)));

			this.InsertCreatedStyleWithPageBreak(lStyle, lStyleName, "PageStyles");
		}
		private void InsertCreatedStyleWithPageBreak(XStyle lStyle, string lStyleName, string pFamilyName)
		{
			// The style must be registered in its family before the cursor can refer to it by
			// name.
			this.mOpenOffice.InsertStyle(lStyleName, lStyle, pFamilyName);
			mOpenOffice.xTextCursorPropSet.setPropertyValue("PageDescName", new uno.Any(lStyleName));
			// Remembered so later plain page breaks keep this layout.
			this.mCurrentPageStyleName = lStyleName;
		}

		private XStyle CreateNewPageStyle()
		{
			// The post-increment gives PageStyle1, PageStyle2 and so on, unique for this engine
			// instance.
			string lStyleName = "PageStyle" + (this.mPageStyleCtr++);
			XStyle lStyle = this.mOpenOffice.CreateStyle(lStyleName, "com.sun.star.style.PageStyle");
			// Inheriting from "ar_page" supplies every property the new style does not set.
			lStyle.setParentStyle("ar_page");
			return lStyle;
		}
		protected override void ILineProcessor(iLineSeparator ils)
		{
			ILineProcessor(this.mOpenOffice.xTextCursorPropSet);
			NewPara(this.mOpenOffice.xText);
		}

		/// <summary>
		/// Also used for table cell cursors, so a separator cell gets the same "ar_linesep"
		/// paragraph style.
		/// </summary>
		private void ILineProcessor(unoidl.com.sun.star.beans.XPropertySet pxProps)
		{
			pxProps.setPropertyValue("ParaStyleName", new uno.Any("ar_linesep"));
		}



		protected override void ITextProcessor(iText it)
		{
			CommonPropsComplexOn(it, this.mOpenOffice.xTextCursorPropSet);
			SetupIndents(it.IndentStyle, it.Indent);
			this.mOpenOffice.xText.insertString(this.mOpenOffice.xTextCursor, 
				FilterText(it.Text), false);
			// Ends the paragraph so the next element starts on a new one.
			this.mOpenOffice.xText.insertControlCharacter(this.mOpenOffice.xTextCursor, 
				unoidl.com.sun.star.text.ControlCharacter.PARAGRAPH_BREAK, false);
		}

		private void SetupIndents(RIndent pIndent, int pLength)
		{
			this.SetupIndents(pIndent, pLength, this.mOpenOffice.xTextCursorPropSet);

		}
		private void SetupIndents(RIndent pIndent, int pLength, unoidl.com.sun.star.beans.XPropertySet lParaProps)
		{
			
			// Each indent unit is 150 hundredths of a millimetre; an indent of 4 gives 600 (6 mm).
			int lByteIndent = 150 * pLength;

			switch(pIndent) 
			{
				default : 
					// Other indent kinds set nothing, so the cursor keeps whatever margin an
					// earlier text set.
					return;
				case RIndent.Normal :
					lParaProps.setPropertyValue("ParaLeftMargin", new uno.Any(lByteIndent));
					return;
				case RIndent.Hanging :
					lParaProps.setPropertyValue("ParaLeftMargin", new uno.Any(lByteIndent));
					// Hanging: the body is indented by the full amount and the negative first line
					// indent pulls the first line back to the margin, so indent 4 gives left 600
					// and first line -600.
					lParaProps.setPropertyValue("ParaFirstLineIndent", new uno.Any(-lByteIndent));
					return;
			}

		}

		protected override void IParaProcessor(iPara p)
		{
			if (p.Texts.Count > 0)
			{
				// Alignment, style and character settings come from the paragraph once; each text
				// then sets only its own indent.
				CommonPropsComplexOn(p, this.mOpenOffice.xTextCursorPropSet);

				foreach(iText t in p.Texts)
				{
					SetupIndents(t.IndentStyle, t.Indent);
					this.mOpenOffice.xText.insertString(this.mOpenOffice.xTextCursor, 
						FilterText(t.Text), false);
					NewPara(this.mOpenOffice.xText);
				}
			}
			else
			{
				// An empty paragraph still produces a blank paragraph.
				NewPara(this.mOpenOffice.xText);
			}
			return;
		}

		protected override void ITableProcessor(iTable tbl)
		{
			this.ProcessTable(tbl, null, this.mOpenOffice.xText,
				this.mOpenOffice.xTextCursor,
				this.mOpenOffice.xTextDocMultiSrvFactory);
		}
		/// <summary>
		/// Each report row becomes its own one-row Writer table whose columns are the row's cells
		/// after merging, inserted at the given cursor.
		/// </summary>
		private void ProcessTable(iTable tbl, iCell pgnoCell, XText xText, XTextCursor xTextCursor, unoidl.com.sun.star.lang.XMultiServiceFactory xTextDocMultiSrvFactory)
		{
			if (tbl.Rows.Count > 0)
			{
				// Each cell counts its width plus one, so the sum over a full row is measured
				// against tbl.Width minus one.
				int lRoomyWidth = tbl.Width - 1;
				for(int r = 0; r < tbl.Rows.Count; r++)
				{
					iRow lCurrowRow = (iRow) tbl.Rows[r];
					bool lIsCellMerged = false;

					List<iCell> lMergedCells = new List<iCell>();
	
					iCell lPrevCell = null;
					// A cell with Merged set absorbs the next cell; for cells A (Merged), B, C
					// only A and C become columns and B is merged into A; if B is also marked
					// Merged, C joins A too.
					foreach(iCell lCurrowCell in lCurrowRow.Cells)
					{
						if (!lIsCellMerged)
						{
							lPrevCell = lCurrowCell;
							lMergedCells.Add(lCurrowCell);
						}
						else
						{
							lPrevCell.Merge(lCurrowCell);
						}

						lIsCellMerged = lCurrowCell.Merged;
					}

					int lMergedWidth=0;
					foreach(iCell lCurrowCell in lMergedCells)
					{
						lMergedWidth += lCurrowCell.Width + 1;
					}

					XTextTable lTextTable = (XTextTable) xTextDocMultiSrvFactory.createInstance("com.sun.star.text.TextTable");
					// n cells give n columns and n-1 column separators.
					lTextTable.initialize(1, lMergedCells.Count);
					XTextContent lTblTextContent = (XTextContent) lTextTable;
					xText.insertTextContent(xTextCursor, lTblTextContent, false);

					XPropertySet lTablePropSet = (XPropertySet) lTextTable;
					uno.Any lTableWidthA = lTablePropSet.getPropertyValue("Width");
					int lTableWidth = (int) lTableWidthA.Value;

					this.SetupBorders(lTablePropSet, "TableBorder", RBorders.None);
					// The table's outer and inner lines are set from the row's border flags.
					this.SetupBorders(lTablePropSet, "TableBorder", lCurrowRow.Borders);

					// Scales the default table width by the row's share of the table and the
					// table's share of the report; for widths summing to 40, tbl.Width 80 and
					// report.Width 80, the result is 40/79 of the default width.
					lTableWidth = (int) ((float) lMergedWidth/ (float) lRoomyWidth * (((float) tbl.Width) / ((float) report.Width)) * lTableWidth);

					TableColumnSeparator[] lTableSeparators = 
						(TableColumnSeparator[]) lTablePropSet.getPropertyValue("TableColumnSeparators").Value;
					int l_separatorIndex=0;
					int lCellWidth = 0;
					for(int c=0; c < lMergedCells.Count; c++)
					{
						// With row 0 the cells are named "A1", "B1" and so on.
						string lCellName = GetCellName(0, c);

						iCell lCurrowCell = lMergedCells[c];

						XCell lWriterCell = lTextTable.getCellByName(lCellName);
						XSimpleText lSimpleText = (XSimpleText) lWriterCell;
						XTextCursor lCellTextCursor = lSimpleText.createTextCursor();
						XPropertySet lCellPropSet = (XPropertySet) lWriterCell;

						this.SetupBorders(lCurrowCell, lWriterCell);

						//----Set Cell widths
						lCellWidth += (short) ((float) (lCurrowCell.Width + 1)/ (float) lRoomyWidth  * 10000f);
						// The last cell has no separator after it, since the table ends there.
						if ((c+1) != lMergedCells.Count)
						{
							lTableSeparators[l_separatorIndex].Position = (short) lCellWidth;
						}
						if (lCurrowCell.LineSeparator == null)
						{
							// Compared by reference; body tables pass null, so only a header table
							// can have a page number cell.
							if (pgnoCell == lCurrowCell)
							{
								XPropertySet lCellTextCursorPropSet = (XPropertySet) lCellTextCursor;
								CommonPropsComplexOn(lCurrowCell, lCellTextCursorPropSet);
								lSimpleText.insertString(lCellTextCursor, "Pg ", false);
								XTextField lPageNumberTxtField = (XTextField) xTextDocMultiSrvFactory.createInstance("com.sun.star.text.TextField.PageNumber");
								XPropertySet lPageNumberProp = (XPropertySet) lPageNumberTxtField;
								// CURRENT shows the number of the page the header is printed on,
								// in Arabic digits.
								lPageNumberProp.setPropertyValue("SubType", new uno.Any(typeof(unoidl.com.sun.star.text.PageNumberType),PageNumberType.CURRENT));
								lPageNumberProp.setPropertyValue("NumberingType", new uno.Any(unoidl.com.sun.star.style.NumberingType.ARABIC));
								((XText) lWriterCell).insertTextContent(lCellTextCursor, lPageNumberTxtField, false);
							}
							else
							{
								iPara lCellParent = lCurrowCell.Para;
								if (lCellParent.Texts.Count > 0)
								{
									for (int t = 0; t < lCellParent.Texts.Count; t++)
									{
										iText lText = lCellParent.Texts[t];
										XPropertySet lCellTextCursorPropSet = (XPropertySet) lCellTextCursor;
										CommonPropsComplexOn(lText, lCellTextCursorPropSet);
										SetupIndents(lText.IndentStyle,
											lText.Indent,
											lCellTextCursorPropSet);
										lSimpleText.insertString(lCellTextCursor, 
											FilterText(lText.Text), false);
										// No break after the last text, so the cell does not end
										// with an empty paragraph.
										if ((t + 1) != lCellParent.Texts.Count)
										{
											lSimpleText.insertControlCharacter(lCellTextCursor, 
												unoidl.com.sun.star.text.ControlCharacter.PARAGRAPH_BREAK, false);
										}
									}
								}
							}
						}
						else
						{
							// A separator cell gets the separator paragraph style and no text.
							this.ILineProcessor((XPropertySet) lCellTextCursor);
						}
						l_separatorIndex++;
					}
					// Writes the adjusted separator positions back to the table.
					lTablePropSet.setPropertyValue("TableColumnSeparators", new uno.Any(typeof(TableColumnSeparator[]),lTableSeparators));
				}
			}
		}

		protected override void IReplacementProcessor(iReplacement repl)
		{
			XReplaceDescriptor xReplaceDescriptor = 
				this.mOpenOffice.xReplaceable.createReplaceDescriptor();
			
			// Keys and Values are paired by index; each key is matched as literal text in the form
			// <<key>>.
			for(int t = 0; t < repl.Keys.Length; t++)
			{
				string lSearchText = "<<" + repl.Keys[t] + @">>";
				xReplaceDescriptor.setSearchString(lSearchText);
				
				string lReplaceString = repl.Values[t];
				xReplaceDescriptor.setReplaceString(lReplaceString);
				this.mOpenOffice.xReplaceable.replaceAll(xReplaceDescriptor);
			}
			if (Reporting.GlobalReplacement)
			{
				// With global replacement on, a regular expression then removes any <<...>>
				// placeholders left without a value.
				xReplaceDescriptor.setSearchString("<<.*>>");
				xReplaceDescriptor.setReplaceString("");
				((XPropertySet) xReplaceDescriptor).setPropertyValue("SearchRegularExpression", new uno.Any(true));
				this.mOpenOffice.xReplaceable.replaceAll(xReplaceDescriptor);
			}
		}

		protected override void IDocFieldProcessor(iDocField idf)
		{
			// Each user field master is named com.sun.star.text.FieldMaster.User. followed by the
			// field name.
			XNameAccess lMasters = this.mOpenOffice.xTextFieldsSupplier.getTextFieldMasters();
			string[] lElements = lMasters.getElementNames();
			int len = lElements.Length;
			IDictionary<string, string> lDict = idf.Map;
			int lFieldMasterDotUserDotLen = "com.sun.star.text.FieldMaster.User.".Length;
			
			for(int fm=0; fm < len; fm++)
			{
				string lFieldMaster = lElements[fm];
				if (lFieldMaster.StartsWith("com.sun.star.text.FieldMaster.User."))
				{
					//Exclude dot
					string lAfterFieldMaster = lFieldMaster.Substring(lFieldMasterDotUserDotLen);
					string lReplValue = null;

					if (lDict.TryGetValue(lAfterFieldMaster, out lReplValue))
					{
						// A field missing from the map or mapped to null is emptied, so no user
						// field keeps a stale value.
						lReplValue = (lReplValue == null) ? string.Empty : lReplValue;
					}
					else
					{
						lReplValue = string.Empty;
					}

					XPropertySet lFieldMasterPropSet = (XPropertySet) lMasters.getByName(lFieldMaster).Value;
					lFieldMasterPropSet.setPropertyValue("Content", new uno.Any(typeof(string),lReplValue));
				}
			}

			XRefreshable lTextFieldsRefreshable = (XRefreshable) this.mOpenOffice.xTextFieldsSupplier.getTextFields();
			// Refreshing makes the fields in the text show the new master contents.
			lTextFieldsRefreshable.refresh();
		}
		#endregion

		private string GetCellName(int row, int column)
		{
			// For row 0 and column 2 this returns "C1".
			return Alphabets[column] + (row + 1).ToString();
		}
		#region aux_functions.
		private string FilterText(string pText)
		{
			// Only carriage returns are removed, so a CR LF pair keeps its line feed; a null text
			// throws.
			return pText.Replace("\r", "");
		}
		private void SetParaStyle(string pStyleName)
		{
			XPropertySet lTextPropSet = ((XPropertySet) this.mOpenOffice.xTextCursor);
			lTextPropSet.setPropertyValue("ParaStyleName", new uno.Any(pStyleName));
		}
		private void NewPara(XText pxText)
		{
			// Always inserts at the main document cursor, whatever text is passed.
			pxText.insertControlCharacter(this.mOpenOffice.xTextCursor, 
				unoidl.com.sun.star.text.ControlCharacter.PARAGRAPH_BREAK, false);
		}

		private void SetupBorders(iCell lcll, XCell lxCell)
		{
			// The four sides are handled in a fixed order against the cell's border flags.
			RBorders[] lBorders_ = {RBorders.Top, RBorders.Bottom, 
				RBorders.Right, RBorders.Left};

			XPropertySet xCellPropSet = (XPropertySet) lxCell;

			unoidl.com.sun.star.table.BorderLine lTopLine = (unoidl.com.sun.star.table.BorderLine) xCellPropSet.getPropertyValue("TopBorder").Value;
			unoidl.com.sun.star.table.BorderLine lBottomLine = (unoidl.com.sun.star.table.BorderLine) xCellPropSet.getPropertyValue("BottomBorder").Value;
			unoidl.com.sun.star.table.BorderLine lRightLine = (unoidl.com.sun.star.table.BorderLine) xCellPropSet.getPropertyValue("RightBorder").Value;
			unoidl.com.sun.star.table.BorderLine lLeftLine = (unoidl.com.sun.star.table.BorderLine) xCellPropSet.getPropertyValue("LeftBorder").Value;

			foreach(RBorders lBorder_ in lBorders_)
			{
				unoidl.com.sun.star.table.BorderLine lBorderLine = null;
				switch(lBorder_)
				{
					case RBorders.Top :
						lBorderLine = lTopLine;
						break;
					case RBorders.Bottom :
						lBorderLine = lBottomLine;
						break;
					case RBorders.Right :
						lBorderLine = lRightLine;
						break;
					case RBorders.Left :
						lBorderLine = lLeftLine;
						break;
				}
				if (lBorderLine != null)
				{
					// Every side gets a single line; a flagged side is set to width 10, and an
					// unflagged side keeps the width it already had.
					lBorderLine.LineDistance = 0;

					if (lcll.HasRBorders(lBorder_))
					{
						lBorderLine.InnerLineWidth = (short) 10;
						lBorderLine.OuterLineWidth = (short) 10;
					}
				}
			}
			// Total marks then override top and bottom, for example GrandTotal gives 20 on both.
			if (lcll.TotalCell != RTotals.None)
			{
				switch(lcll.TotalCell)
				{
					case RTotals.Total :
						//Both Sides
						lTopLine.InnerLineWidth = (short) 10;
						lTopLine.OuterLineWidth = (short) 10;

						lBottomLine.InnerLineWidth = (short) 20;
						lBottomLine.OuterLineWidth = (short) 20;
						break;
					case RTotals.SubTotal :
					case RTotals.AdjSubTotal :
						//Line Above
						lTopLine.InnerLineWidth = (short) 10;
						lTopLine.OuterLineWidth = (short) 10;
						break;
					case RTotals.HangingTotal :
						//Line Below
						lBottomLine.InnerLineWidth = (short) 20;
						lBottomLine.OuterLineWidth = (short) 20;
						break;
					case RTotals.GrandTotal :
						lTopLine.InnerLineWidth = (short) 20;
						lTopLine.OuterLineWidth = (short) 20;

						lBottomLine.InnerLineWidth = (short) 20;
						lBottomLine.OuterLineWidth = (short) 20;
						break;
				}
			}

			// All four sides are written back, since changing the read values alone does not alter
			// the cell.
			xCellPropSet.setPropertyValue("TopBorder", new uno.Any(typeof(unoidl.com.sun.star.table.BorderLine), lTopLine));
			xCellPropSet.setPropertyValue("BottomBorder", new uno.Any(typeof(unoidl.com.sun.star.table.BorderLine), lBottomLine));
			xCellPropSet.setPropertyValue("RightBorder", new uno.Any(typeof(unoidl.com.sun.star.table.BorderLine), lRightLine));
			xCellPropSet.setPropertyValue("LeftBorder", new uno.Any(typeof(unoidl.com.sun.star.table.BorderLine), lLeftLine));
		}
		private void SetupBorders(XPropertySet pxProps, string pPropName, RBorders pBorders)
		{
			uno.Any lAny = pxProps.getPropertyValue(pPropName);
			unoidl.com.sun.star.table.TableBorder lTblBdr = (unoidl.com.sun.star.table.TableBorder) lAny.Value;
			RBorders[] lBorders_ = {RBorders.Top, RBorders.Bottom,
									   RBorders.Vertical, RBorders.Horizontal,
									   RBorders.Right, RBorders.Left};
			unoidl.com.sun.star.table.BorderLine[] lBorderLine_ = {lTblBdr.TopLine,
																	  lTblBdr.BottomLine,
																	  lTblBdr.VerticalLine, lTblBdr.HorizontalLine, 
																	  lTblBdr.RightLine, lTblBdr.LeftLine};
			for (int t=0; t < lBorders_.Length; t++)
			{
				RBorders lBorder = lBorders_[t];
				// A side gets width 10 only when every bit of its flag is in pBorders, else 0;
				// Top|Bottom turns on only the top and bottom lines.
				lBorderLine_[t].InnerLineWidth = lBorderLine_[t].OuterLineWidth =
					(short) (((pBorders & lBorder) == lBorder) ? 10 : 0);
				lBorderLine_[t].LineDistance = (short) 0;

			}
			pxProps.setPropertyValue(pPropName, 
				new uno.Any(lTblBdr.GetType(), lTblBdr));

		}
		private void CommonPropsSimpleOn(iContent pContent,
			XPropertySet pxProps)
		{
			// The size picks a prepared paragraph style; sizes not listed fall back to
			// "ar_default".
			string lPropName = "ar_default";
			switch(pContent.TextSize)
			{
				case RTextSize.Condensed :
					lPropName = "ar_condensed";
					break;
				case RTextSize.SemiNormal :
					lPropName = "ar_seminormal";
					break;
				case RTextSize.Enlarged :
					lPropName = "ar_enlarged";
					break;
			}
			pxProps.setPropertyValue("ParaStyleName", new uno.Any(lPropName));
			
		}
		/// <summary>
		/// Bold, italic and underline are set on or off here, so character settings do not carry over
		/// to later text at the same cursor.
		/// </summary>
		private void CommonPropsComplexOn(iContent pContent,
			XPropertySet pxProps)
		{
			CommonPropsSimpleOn(pContent, pxProps);

			// Alignments other than Centre and Right are written as left.
			ParagraphAdjust lParagraphAdjust = ParagraphAdjust.LEFT;
			switch(pContent.HAlign)
			{
				case RHAlignment.Centre :
					lParagraphAdjust = ParagraphAdjust.CENTER;
					break;
				case RHAlignment.Right :
					lParagraphAdjust = ParagraphAdjust.RIGHT;
					break;
			}
			
			pxProps.setPropertyValue("ParaAdjust",
				new uno.Any(typeof(unoidl.com.sun.star.style.ParagraphAdjust), lParagraphAdjust));


			if (pContent.HasRTextStyle(RTextStyle.Bold))
			{
				pxProps.setPropertyValue("CharWeight",
					new uno.Any(unoidl.com.sun.star.awt.FontWeight.BOLD));
			}
			else
			{
				pxProps.setPropertyValue("CharWeight",
					new uno.Any(unoidl.com.sun.star.awt.FontWeight.NORMAL));
			}

			if (pContent.HasRTextStyle(RTextStyle.Italics))
			{
				pxProps.setPropertyValue("CharPosture",
					new uno.Any(typeof(unoidl.com.sun.star.awt.FontSlant), unoidl.com.sun.star.awt.FontSlant.ITALIC));
			}
			else
			{
				pxProps.setPropertyValue("CharPosture",
					new uno.Any(typeof(unoidl.com.sun.star.awt.FontSlant), unoidl.com.sun.star.awt.FontSlant.NONE));
			}
			if (pContent.HasRTextStyle(RTextStyle.Underline))
			{
				// '*' and '.' give bold dotted, '^' a small wave, '=' double, and any other
				// character a single underline.
				switch(pContent.UnderlineChar)
				{
					case '*' :
					case '.' :
						pxProps.setPropertyValue("CharUnderline", new uno.Any(
							unoidl.com.sun.star.awt.FontUnderline.BOLDDOTTED));
						break;
					case '^' :
						pxProps.setPropertyValue("CharUnderline", new uno.Any(
							unoidl.com.sun.star.awt.FontUnderline.SMALLWAVE));
						break;
					case '=' :
						pxProps.setPropertyValue("CharUnderline", new uno.Any(
							unoidl.com.sun.star.awt.FontUnderline.DOUBLE));
						break;
					default :
					case '+' :
					case ',' :
					case '-' :
						pxProps.setPropertyValue("CharUnderline", new uno.Any(
							unoidl.com.sun.star.awt.FontUnderline.SINGLE));
						break;
				}
			}
			else
			{
				pxProps.setPropertyValue("CharUnderline", new uno.Any(
					unoidl.com.sun.star.awt.FontUnderline.NONE));
			}
		}
		#endregion

	}
}
