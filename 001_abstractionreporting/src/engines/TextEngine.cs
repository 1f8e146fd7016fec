/*
 * Renders a report page model into a plain ASCII text file for dot-matrix printing, mixing raw
 * printer control bytes for text size and bold into the text. GenerateReport prints the page
 * header and title, then walks the report elements. Their processors format paragraphs, lines,
 * files, breaks and tables into fixed-width lines. Every newline the engine writes itself goes
 * through incrementLineNo, which counts lines and inserts a page break and a fresh header at a
 * soft or hard page length. A stack shared by all the on/off helpers keeps the text-size codes
 * balanced. Tables are first modelled by the nested TextTable, TextRow, TextCell and TextLine
 * classes, which work out borders, merged cells and wrapped cell lines before the engine prints
 * them.
 */
using System;
using System.IO;
using System.Text;
using System.Collections;

namespace abstraction.reporting.engines
{
	/// <summary>
	/// The Text Engine 
	/// It creates reports using plain text for the convenience of 
	/// printing it on dot matrix printers.
	/// </summary>
	internal sealed class TextEngine : ReportEngine
	{
		/// <summary>
		/// Hard page limit: incrementLineNo always breaks once lineno reaches 70, even while
		/// dontPageBreak is set.
		/// </summary>
		private static readonly int MaxPageLength = 70;
		/// <summary>
		/// Soft page limit: at 66 lines a break happens unless dontPageBreak lets a table run on
		/// toward MaxPageLength.
		/// </summary>
		private static readonly int SetPageLength = 66;

		private static readonly byte[] BoldOn				= { 0x1B, 0x47 };
		private static readonly byte[] BoldOff				= { 0x1B, 0x48 };

		private static readonly byte[] CondensedOn			= { 0x0F };
		private static readonly byte[] CondensedOff			= { 0x12 };

		private static readonly byte[] NormalOn				= { 0x12 };
		private static readonly byte[] NormalOff			= { };
		
		private static readonly byte[] SemiNormalOn			= { 0x1B, 0x4D };
		private static readonly byte[] SemiNormalOff		= { 0x1B, 0x50 };
		
		private static readonly byte[] EnlargedOn			= { 0x0E };
		private static readonly byte[] EnlargedOff			= { 0x12 };
		
		private static readonly byte[] PageBreak			= { 0x0C };

		private static readonly byte[] PageLengthSetup		= { 0x1B, 0x43, 0x00, 0x0C };

		/// <summary>
		/// Break characters passed to FormatHelper.TextSplitter when a text has HyphenSplit set.
		/// </summary>
		private static readonly char[] TextSeparators	= " ,;.:?!-".ToCharArray();
		private static readonly string FileExtension = "txt";

		private static readonly char TableVerticalBorder	= '|';
		private static readonly char TableHorizontalBorder	= '-';
		private static readonly char TableCornerChar		= '+';
		private static readonly char Spacer					= ' ';
		private static readonly char CellSubTotalChar		= '-';
		private static readonly char CellGrandTotalChar		= '=';

		/// <summary>
		/// Current page number, starting at 1; it feeds the "Pg" text that PrintPageHeader puts
		/// into the header's page-number cell.
		/// </summary>
		private int pageno;
		/// <summary>
		/// Lines written on the current page; every page break resets it to 0, and it is
		/// incremented before each newline.
		/// </summary>
		private int lineno;
	    /// <summary>
	    /// Holds the RTextSize of every content opened by CommonPropsOn or BorderPropsOn and not
	    /// yet closed. A size code is sent only when the size actually changes, and the enclosing
	    /// size can be restored on close.
	    /// </summary>
	    private Stack stkTextSizes				= new Stack();
		/// <summary>
		/// When false no control bytes are written and the output is plain text; it defaults to
		/// true when PRINT_SP_TEXT_CHARS is absent.
		/// </summary>
		private bool spChars;
		/// <summary>
		/// Set by table layout to skip the soft break at SetPageLength for the rest of the page;
		/// ManualPageBreak clears it.
		/// </summary>
		private bool dontPageBreak;

		internal static ReportEngine GetEngineInstance(Hashtable values)
		{
			return new TextEngine(values);
		}

		/// <summary>
		/// The output file name in values is rewritten to include the extension, so "report" with
		/// no FILE_EXTENSION becomes "report.txt" and the caller's hashtable holds the final name
		/// afterwards. FileMode.Create replaces an existing file, and AutoFlush pushes each write
		/// through the writer at once.
		/// </summary>
		private TextEngine(Hashtable values) : base(values)
		{
			object o = values[FILE_EXTENSION];
			string ext = "." + ( ( o == null ) ? FileExtension : (string)o );
			string file = (string)values[OUTPUT_FILENAME] + ext;
			values[OUTPUT_FILENAME] = file;
			
			o = values[PRINT_SP_TEXT_CHARS];
			spChars = ( o == null ) ? true : (bool)o; 
			dontPageBreak = false;
			lineno = 0;
			pageno = 1;

			StreamWriter sw = new StreamWriter(new FileStream(file, FileMode.Create, FileAccess.Write, FileShare.None), Encoding.ASCII);
			sw.AutoFlush = true;
			this.output = sw;
		}

		private StreamWriter Output
		{
			get{ return (StreamWriter)this.output; }
		}	

		/// <summary>
		/// Returns true when the stack is empty or its top differs from rts, meaning a size code
		/// must be written; the size is pushed either way so every push has a matching pop.
		/// Example: with Normal on top, pushing Condensed returns true and pushing Condensed again
		/// returns false.
		/// </summary>
		private bool pushIntoStack( RTextSize rts )
		{
			bool res = stkTextSizes.Count > 0 ? !((RTextSize)stkTextSizes.Peek()==rts): true;
			stkTextSizes.Push(rts);
			return res;
		}

		/// <summary>
		/// Pops one entry, then returns true if nothing is left or the new top differs from rts,
		/// meaning the off code and the restored outer size must be written. Example: with the
		/// stack Normal, Condensed, closing Condensed leaves Normal on top, so it returns true.
		/// </summary>
		private bool popFromStack( RTextSize rts )
		{
			if( stkTextSizes.Count > 0 )
			{
				stkTextSizes.Pop();
			}
			if( stkTextSizes.Count <= 0 )
			{
				return true;
			}
			return !((RTextSize)stkTextSizes.Peek()==rts);
		}

		/// <summary>
		/// Re-sends the on code for the size now on top of the stack, so that after an inner size
		/// is closed the enclosing content's size is selected again.
		/// </summary>
		private void restartPrevPropertyFromStack()
		{
			if( stkTextSizes.Count > 0 )
			{
				switch( (RTextSize)stkTextSizes.Peek() )
				{
					case RTextSize.Condensed : 
						WriteBytes( CondensedOn );
						break;
					case RTextSize.SemiNormal : 
						WriteBytes( SemiNormalOn );
						break;
					case RTextSize.Enlarged : 
						WriteBytes( EnlargedOn );
						break;
					case RTextSize.Normal : 
						WriteBytes( NormalOn );
						break;
				}
			}
		}

		/// <summary>
		/// The check runs before the new line is counted: at 66 lines a break happens unless
		/// dontPageBreak is set, and at 70 it always happens. The break resets lineno, so the line
		/// about to be written lands on the new page after any header lines PrintPageHeader adds.
		/// </summary>
		private void incrementLineNo()
		{
			if( ( lineno>=SetPageLength && !dontPageBreak) ||
				lineno >= MaxPageLength)
			{
				ManualPageBreak();
			}
			lineno++;
		}

		/// <summary>
		/// Writes PageBreak, starts a new page count, clears dontPageBreak and prints the page
		/// header, which may itself write several counted lines.
		/// </summary>
		private void ManualPageBreak()
		{
			WriteBytes( PageBreak );
			lineno = 0;
			pageno++;
			dontPageBreak = false;
			PrintPageHeader();
		}

		/// <summary>
		/// A value of -1 disables the check. Otherwise the result is true when the element wants
		/// more lines than remain before the soft limit. Example: lineno 60 and
		/// PageBreakUnlessMinLines 8 give 8 &gt; 66-60 = 6, so the caller breaks first.
		/// </summary>
		private bool TestPageBreakUnlessMinLines( iElement ie )
		{
			return ie.PageBreakUnlessMinLines != -1 &&	
					ie.PageBreakUnlessMinLines > SetPageLength-lineno;
		}
		
		/// <summary>
		/// Order matters: the header and title are written before the elements, and the output is
		/// closed at the end, so any later write would go to a closed writer.
		/// </summary>
		public override void GenerateReport(iPage report)
		{
			base.GenerateReport( report );
			PrintPageHeader();
			PrintTitle();
			foreach( iElement ie in this.report.Elements )
			{
				IElementProcessor( ie );
			}
			this.Output.Close();
		}

		protected override void IReplacementProcessor(iReplacement repl)
		{
		}

		protected override void IDocFieldProcessor(iDocField repl)
		{
		}

		/// <summary>
		/// The header table and page-number cell are swapped in before the break because
		/// ManualPageBreak prints the header, so the new page already shows the new section's
		/// header and numbering.
		/// </summary>
		protected override void ISectionBreakProcessor(iSectionBreak isb)
		{
			report.Header  = isb.NewHeader;
			report.PageNo  = isb.NewPgNo;
			this.ManualPageBreak();
		}

		protected override void ITableProcessor(iTable tbl)
		{
			if( tbl.Rows.Count == 0 )
			{
				return; //Skip a processing of an empty table
			}
			// Builds the border and wrapped-line model first so the total height is known before
			// any page decision. Building a TextTable also changes the border flags on the table's
			// rows and cells.
			TextTable tt = new TextTable(tbl);
			
			if( lineno > 60 )
			{
				if( tt.TotalTableHeight > (MaxPageLength-lineno) )
				{
					this.ManualPageBreak();
				}
				else
				{
					this.dontPageBreak = true;
				}
			}
			else if( this.TestPageBreakUnlessMinLines( tt.Table ) )
			{
				this.ManualPageBreak();
			}
			else if( lineno < 60 )
				this.dontPageBreak = true;
			
			// The table-level text size opens here and closes after the last border, bracketing
			// every row.
			CommonPropsOn( tt.Table );
			for( int i=0; i<tt.Rows.Length; i++ )
			{
				TextRow tr = tt.Rows[i];

				// The border line above the row counts as underflow when it is non-blank.
				// HorizontalBorders has one more entry than Rows, so i+1 is always valid and names
				// the border below.
				bool underflow	= !tt.HorizontalBorders[i].Trim().Equals( string.Empty );
				bool overflow	= !tt.HorizontalBorders[i+1].Trim().Equals( string.Empty );

				// Lines this row needs including its borders; for example, a 3-line row with
				// borders above and below needs 5.
				int totalHeight = tt.Rows[i].MaxCellHeight +
									( (underflow ? 1 : 0 ) + ( overflow ? 1 : 0 ) );
				// A row that demands more lines than remain first gets the border above it printed
				// on this page to close the previous row, unless it is the first row, and then
				// moves to a new page. The underflow step below prints that border again as the
				// new page's top.
				if( TestPageBreakUnlessMinLines( tr.Row ) )
				{
					if( underflow && i != 0 )										// Page break, draw bottom boundary
						drawBorder( tt.HorizontalBorders[i], tr);				// only if page was not broken earlier
					this.ManualPageBreak();
				}
				
				if( !dontPageBreak && (lineno+totalHeight)>SetPageLength && (lineno+totalHeight)<=(MaxPageLength-1) )
				{
					this.dontPageBreak = true;
				}
				else if( (lineno+totalHeight) > (MaxPageLength-1) && lineno>(MaxPageLength-20) )
				{
					if( underflow && i != -1 )									// Page break, draw bottom boundary
						drawBorder( tt.HorizontalBorders[i], tr);				// only if page was not broken earlier

					this.ManualPageBreak();

				}
				if( underflow )
					drawBorder( tt.HorizontalBorders[i], tr);

				// Prints one text line per n. The n==0 condition keeps a row whose cells report
				// height 0, such as one made only of line-separator cells, from disappearing.
				for( int n=0; n<tr.MaxCellHeight || n==0; n++ )
				{
					CommonPropsOn( tr.Row );
					for( int j=0; j<tr.Cells.Length; j++ )
					{
						TextCell tc = tr.Cells[j];

						// Each cell is preceded by its VBorder char, either a space or the
						// vertical border. Text size is opened for the row, then the cell, then
						// the line's own iText with bold, and closed in reverse order.
						WriteString( tr.VBorder[j] + "" );
						
						CommonPropsOn( tc.Cell );

						iText it = tc.GetLineIText(n, tr.MaxCellHeight);

						if( it != null )
							CommonPropsOn( it, true );

						try
						{
				// The text is padded to the cell width using the alignment of the iText that owns
				// this line.
				WriteString( PrintText( tc.GetLine(n, tr.MaxCellHeight), tc.Cell.Width, tc.GetLineHA(n, tr.MaxCellHeight) ) );
						}
						catch
						{
							// Reached when the cell has no line at position n, for instance a text
							// cell shorter than the row, since GetLineHA then has no iText to
							// read. The cell is filled with spaces of its width so the columns
							// stay aligned.
							WriteString( PrintText( " ".PadLeft( tc.Cell.Width ), tc.Cell.Width, tc.Cell.HAlign ) );
						}

						if( it != null )
							CommonPropsOff( it, true );

						CommonPropsOff( tc.Cell, true );
					}
					// Closing vertical border after the last cell; VBorder has one entry more than
					// Cells.
					WriteString( tr.VBorder[tr.Cells.Length] + "" );
					CommonPropsOff( tr.Row );
					WriteNewLine();
				}								// Move n loop to next line
				// Move to the next row
				if ( tt.PendingHeight( (i) ) < ( MaxPageLength-lineno ) )
				{
					// PendingHeight(i) counts from the row just printed to the table end; when
					// that fits in the lines left, the soft break is suspended for the rest of the
					// table. Otherwise, unless the break is already suspended or this is the last
					// row, the border below is printed to close the page and printing continues on
					// a new page.
					this.dontPageBreak = true;
				}
				else if ( !this.dontPageBreak && i < tt.Rows.Length-1 )
				{
											// Underflow/overflow units of rows are part of that row.
					if( overflow )											// Page break, draw bottom boundary
						drawBorder( tt.HorizontalBorders[i+1], tt.Rows[i+1]);
					this.ManualPageBreak();
				}
			}
			// The table's bottom border, if non-blank, is drawn after the last row, using that
			// row's cells for the segment widths.
			if( !tt.HorizontalBorders[tt.Rows.Length].Trim().Equals( string.Empty ) )	// Overflow/underflow at end
			{
				drawBorder( tt.HorizontalBorders[tt.Rows.Length], tt.Rows[tt.Rows.Length-1]);
			}
			CommonPropsOff( tt.Table );
		}

		/// <summary>
		/// Expects the layout made by TextRow.TopBorder and BottomBorder: one corner char, then
		/// Width chars per cell, then a final corner. Example: cells of width 3 and 2 give an
		/// 8-char string such as "+---+--+". Each cell segment is wrapped in that cell's text-size
		/// codes.
		/// </summary>
		private void drawBorder( string border, TextRow tr )
		{
			int i = 0;
			TextCell[] cells = tr.Cells;
			
			this.BorderPropsOn(tr.Row);

			foreach( TextCell tc in cells )
			{
				WriteString( border.Substring(i++,1) );

				BorderPropsOn(tc.Cell);

				WriteString( border.Substring(i, tc.Cell.Width) );

				BorderPropsOff(tc.Cell);

				i+= tc.Cell.Width;
			}
			WriteString( border.Substring(border.Length-1,1) );
			this.BorderPropsOff(tr.Row);
			WriteNewLine();
		}

		private void BorderPropsOn(iContent ic)
		{
			BorderPropsOn( Output, ic );
		}

		/// <summary>
		/// Same size handling as CommonPropsOn but without text styles, so border segments print in
		/// the same text size as the row and cell they belong to.
		/// </summary>
		private void BorderPropsOn( StreamWriter sw, iContent ic )
		{
			if( this.spChars && pushIntoStack( ic.TextSize ) )
			{
				switch( ic.TextSize )
				{
					case RTextSize.Condensed : 
						WriteBytes( sw, CondensedOn );
						break;
					case RTextSize.SemiNormal : 
						WriteBytes( sw, SemiNormalOn );
						break;
					case RTextSize.Enlarged : 
						WriteBytes( sw, EnlargedOn );
						break;
					case RTextSize.Normal : 
						WriteBytes( sw, NormalOn );
						break;
				}
			}			
		}

		private void BorderPropsOff(iContent ic)
		{
			BorderPropsOff( Output, ic );
		}

		/// <summary>
		/// Closes the size opened by BorderPropsOn and restores the enclosing size from the stack
		/// when it differs.
		/// </summary>
		private void BorderPropsOff( StreamWriter sw, iContent ic )
		{
			if( this.spChars && popFromStack( ic.TextSize ) )
			{
				switch( ic.TextSize )
				{
					case RTextSize.SemiNormal : 
						WriteBytes( sw, SemiNormalOff );
						break;
					case RTextSize.Enlarged : 
						WriteBytes( sw, EnlargedOff );
						break;
					case RTextSize.Condensed : 
						WriteBytes( sw, CondensedOff );
						break;
					case RTextSize.Normal : 
						WriteBytes( sw, NormalOff );
						break;
				}
				restartPrevPropertyFromStack();
			}			
		}
		
		/// <summary>
		/// The external file's bytes are copied straight into the base stream after the writer is
		/// flushed, so earlier text stays in order. Lines inside the copied file are not counted in
		/// lineno; only the newline written after it is. Any exception is swallowed and report
		/// generation continues.
		/// </summary>
		protected override void IFileProcessor(iFile ifile)
		{
			try
			{
				System.IO.FileStream inFs = ifile.FileInfo.Open(FileMode.Open, FileAccess.Read, FileShare.ReadWrite);

				this.Output.Flush();
				this.Output.BaseStream.Flush();

				abstraction.reporting.utilities.Utilities.StreamTransfer( (Stream)inFs, true,
																		(Stream)this.Output.BaseStream, false );
				this.Output.BaseStream.Flush();

				this.WriteNewLine();
			}
			catch
			{
			}
		}

		/// <summary>
		/// Works like ManualPageBreak but leaves dontPageBreak unchanged.
		/// </summary>
		protected override void IPageBreakProcessor(iPageBreak ipb)
		{
			lineno = 0;
			pageno++;
			WriteBytes( PageBreak );
			this.PrintPageHeader();
		}

		/// <summary>
		/// Draws Width copies of LineCharacter, aligned within the full report width.
		/// </summary>
		protected override void ILineProcessor(iLineSeparator ils)
		{
			if( TestPageBreakUnlessMinLines( ils ) )
			{
				ManualPageBreak();
			}
			CommonPropsOn( ils );
			WriteLine( PrintText( "".PadRight(ils.Width, ils.LineCharacter), report.Width, ils.HAlign ) );
			CommonPropsOff( ils );
		}

		/// <summary>
		/// Texts are written one after another, each starting on its own line, with an optional
		/// blank line after the paragraph.
		/// </summary>
		protected override void IParaProcessor(iPara p)
		{
			if( TestPageBreakUnlessMinLines( p ) )
			{
				ManualPageBreak();
			}
			foreach( iText it in p.Texts )
			{
				ITextProcessor( it );
			}
			if( p.ExtraLine )
				WriteNewLine();
		}

		/// <summary>
		/// Works out how many underline characters to draw from the wrapped lines in lst, then
		/// aligns that run like the text. LastLine uses the last line's length, MaxWidth the full
		/// Width and MaxLine the longest line; for Hanging, continuation lines count Indent extra.
		/// An empty lst leaves the count at 0, which still yields one underline char. Example:
		/// Normal lines "abcde" and "ab" with MaxLine give 5.
		/// </summary>
		private static string GetUnderlineWidth( IList lst, iText it )
		{
			RUnderlineStyle rus = it.UnderlineStyle;
			int width = it.Width;
			RIndent ri = it.IndentStyle;
			int prebuffer = 0;
			
			if( lst.Count > 0 )
			{
				switch( rus )
				{
					case RUnderlineStyle.LastLine :
						switch( ri )
						{
							case RIndent.None :
							case RIndent.Normal :
								prebuffer = ((string)lst[lst.Count-1]).Length;
								break;
							case RIndent.Hanging :
								prebuffer = ((string)lst[lst.Count-1]).Length+it.Indent;
								break;
						}
						break;
					case RUnderlineStyle.MaxWidth :
						prebuffer = width;
						break;
					case RUnderlineStyle.MaxLine :
						switch( ri )
						{
							case RIndent.None :
							case RIndent.Normal :
								foreach( string str in lst )
								{
									if( str.Length > prebuffer )
									{
										prebuffer = str.Length;
									}
								}
								break;
							case RIndent.Hanging :
								prebuffer = ((string)lst[0]).Length;
								for( int i=1; i<lst.Count; i++ )
								{
									string str = (string)lst[i];
									if( str.Length+it.Indent > prebuffer )
									{
										prebuffer = str.Length+it.Indent;
									}
								}
								break;
						}
						break;
				}
			}
			// For None and Normal the run is aligned inside Width-Indent and then left-padded to
			// Width, which puts the Indent spaces in front. Example: Width 20, Indent 4 and Left
			// give 4 spaces, the run, then spaces to column 20. Hanging aligns within the full
			// Width.
			string prebuffstr="";
			switch( ri )
			{
				case RIndent.None :
				case RIndent.Normal :
					prebuffstr = PrintAText( ( ((char)it.UnderlineChar)+"" ).PadRight(prebuffer, it.UnderlineChar),
												it.Width-it.Indent,
												it.HAlign ).PadLeft(it.Width);
					break;
				case RIndent.Hanging :
					prebuffstr = PrintAText( ( ((char)it.UnderlineChar)+"" ).PadRight(prebuffer, it.UnderlineChar),
												it.Width,
												it.HAlign );
					break;
			}
			return prebuffstr;
		}

		/// <summary>
		/// Wraps one text into lines and writes each line with its size and bold codes around it.
		/// </summary>
		protected override void ITextProcessor(iText it)
		{
			if( TestPageBreakUnlessMinLines( it ) )
			{
				ManualPageBreak();
			}

			ArrayList alString = null, alMText = null;
			int splitwidth				= 0;
			string cropText				= null;
			string prebuffstr			= "";
			
 			// Hanging: the first line is split at the full Width and written as split. The rest of
 			// the text after that first piece, found through the first occurrence of the first
 			// line in cropText, is split again at Width-Indent, and each piece is indented and
 			// aligned.
 			switch( it.IndentStyle )
 			{
 				case RIndent.Hanging :
 					splitwidth		= it.Width-it.Indent;
					// With CropText the text is cut to Width-Indent before splitting; for example,
					// Width 30 and Indent 5 keep the first 25 chars.
					cropText		= ( it.CropText && it.Text.Length>splitwidth ) ? it.Text.Substring(0, splitwidth) : it.Text;
 					alString		= it.HyphenSplit ? utilities.FormatHelper.TextSplitter( cropText, it.Width, TextSeparators ) :
															utilities.FormatHelper.TextSplitter( cropText, it.Width );
 					alMText			= new ArrayList();
					string first = "";
					
					if( alString.Count > 0 )
					{
						first		= (string)( (alString.Count==0) ? "" : alString[0] );
						if( alString.Count > 1 )
						{
							string restOfOrig	= cropText.Substring(cropText.IndexOf(first)+first.Length);
							alMText			=	it.HyphenSplit ? utilities.FormatHelper.TextSplitter( restOfOrig, splitwidth, TextSeparators ) :
																	utilities.FormatHelper.TextSplitter( restOfOrig, splitwidth );
						}
						alMText.Insert( 0, first );
					}
					else
					{
						alMText = new ArrayList();
					}

					alString = new ArrayList();
					alString.Add( alMText[0] );

					for( int i=1; i<alMText.Count; i++ )
					{
						string tString = (string)alMText[i];
						alString.Add( PrintText( ("").PadLeft(it.Indent) + tString, it.Width, it.HAlign ) );
					}
					prebuffstr = GetUnderlineWidth( alMText, it );
					alMText = alString;
					break;
				// None and Normal: every line is split at Width-Indent, prefixed with Indent
				// spaces and aligned to Width.
				case RIndent.None :
				case RIndent.Normal :
					splitwidth		= it.Width-it.Indent;
					cropText		= ( it.CropText && it.Text.Length>splitwidth ) ? it.Text.Substring(0, splitwidth) : it.Text;
					alString		= it.HyphenSplit ? utilities.FormatHelper.TextSplitter( cropText, splitwidth, TextSeparators ) :
															utilities.FormatHelper.TextSplitter( cropText, splitwidth );
					alMText			= new ArrayList();
					foreach( string text in alString )
					{
						alMText.Add( PrintText( ("").PadLeft(it.Indent) + text, it.Width, it.HAlign ) );
					}
					prebuffstr = GetUnderlineWidth( alString, it );
					break;
			}
			// The underline is an extra line after the text.
			if( it.HasRTextStyle(RTextStyle.Underline) )
			{
				alMText.Add( prebuffstr );
			}
			// Size and bold codes are written around every line separately. Each line ends with a
			// counted newline that may trigger a page break.
			foreach( string text in alMText )
			{
				CommonPropsOn( it, true );
				WriteString( text );
				CommonPropsOff( it, true );
				WriteNewLine();
			}
		}

		private string PrintText( string str, int wdth, RHAlignment rha )
		{
			return PrintAText(str, wdth, rha);
		}

		/// <summary>
		/// Pads to wdth: Left and Right pad on one side, and Centre puts the larger half on the
		/// left. Example: "abc" in 10 gives diff 7, so 4 spaces go left and 3 right. A string
		/// longer than wdth, or an alignment with no case here, is returned unchanged.
		/// </summary>
		private static string PrintAText( string str, int wdth, RHAlignment rha )
		{
			string retStr = str;
			int diff = wdth-str.Length;
			switch (rha)
			{
				case RHAlignment.Centre:
					retStr = retStr.PadLeft( Convert.ToInt32( Math.Ceiling( ((double)diff) / 2) ) + retStr.Length );
					retStr = retStr.PadRight(wdth);
					break;
				case RHAlignment.Right:
					retStr = retStr.PadLeft(wdth);
					break;
				case RHAlignment.Left:
					retStr = retStr.PadRight(wdth);
					break;
			}
			return retStr;
		}

		private void CommonPropsOn(iContent ic)
		{
			CommonPropsOn( ic, false );
		}

		private void CommonPropsOn(iContent ic, bool doTextStyle)
		{
			CommonPropsOn( this.Output, ic, doTextStyle );
		}

		private void CommonPropsOn( StreamWriter sw, iContent ic )
		{
			CommonPropsOn( sw, ic, false );
		}

		/// <summary>
		/// The size code is written only when pushIntoStack reports a change. With doTextStyle,
		/// each RTextStyle value is masked against the content's style and BoldOn is written when
		/// the mask equals Bold. Other styles write nothing here; underline is drawn as a separate
		/// line by the text code.
		/// </summary>
		private void CommonPropsOn( StreamWriter sw, iContent ic, bool doTextStyle )
		{
			if( this.spChars )
			{
				if( pushIntoStack( ic.TextSize ) )
				{
					switch( ic.TextSize )
					{
						case RTextSize.Condensed : 
							WriteBytes( sw, CondensedOn );
							break;
						case RTextSize.SemiNormal : 
							WriteBytes( sw, SemiNormalOn );
							break;
						case RTextSize.Enlarged : 
							WriteBytes( sw, EnlargedOn );
							break;
						case RTextSize.Normal : 
							WriteBytes( sw, NormalOn );
							break;
					}
				}
				if( doTextStyle )
				{
					foreach( RTextStyle rts in Enum.GetValues( typeof(RTextStyle) ) )
					{
						int ontid = (int)rts;
						RTextStyle trts = ic.TextStyle & (RTextStyle)ontid;
						switch( trts )
						{
							case RTextStyle.Bold : WriteBytes( BoldOn );
								break;
						}
					}
				}
			}
		}

		private void CommonPropsOff(iContent ic)
		{
			CommonPropsOff( ic, false );
		}

		private void CommonPropsOff(iContent ic, bool doTextStyle)
		{
			CommonPropsOff( this.Output, ic, doTextStyle );
		}

		private void CommonPropsOff( StreamWriter sw, iContent ic )
		{
			CommonPropsOff( this.Output, ic, false );
		}

		/// <summary>
		/// Mirrors the on path: pops the size, writes the off code and restores the enclosing size
		/// when they differ, then writes BoldOff for a bold style.
		/// </summary>
		private void CommonPropsOff( StreamWriter sw, iContent ic, bool doTextStyle )
		{
			if( this.spChars )
			{
				if( popFromStack( ic.TextSize ) )
				{
					switch( ic.TextSize )
					{
						case RTextSize.SemiNormal : 
							WriteBytes( sw, SemiNormalOff );
							break;
						case RTextSize.Enlarged : 
							WriteBytes( sw, EnlargedOff );
							break;
						case RTextSize.Condensed : 
							WriteBytes( sw, CondensedOff );
							break;
						case RTextSize.Normal : 
							WriteBytes( sw, NormalOff );
							break;
					}
					restartPrevPropertyFromStack();
				}
				if(doTextStyle)
				{
					foreach( RTextStyle rts in Enum.GetValues( typeof(RTextStyle) ) )
					{
						int ontid = (int)rts;
						RTextStyle trts = ic.TextStyle & (RTextStyle)ontid;
						switch( trts )
						{
							case RTextStyle.Bold : WriteBytes( sw, BoldOff );
								break;
						}
					}
				}
			}
		}

		/// <summary>
		/// Rewrites the page-number cell to "Pg " plus the current page, for example "Pg 3" on page
		/// 3. It then renders the header through ITableProcessor, so the header counts lines like
		/// any table.
		/// </summary>
		protected override void PrintPageHeader()
		{
			if( report.Header != null )
			{
				iTable ntbl		= report.Header;
				iCell ncellpgno	= report.PageNo;
				if( ncellpgno != null )
				{
					string str	= "Pg "+pageno;
					ncellpgno.Para.Texts.Clear();
					ncellpgno.Text	= str;
				}
				this.ITableProcessor( ntbl );
			}
		}

		protected override void PrintTitle()
		{
			if(report.Title != null)
			{
				IParaProcessor(report.Title);
			}
		}

		private void WriteLine( string line )
		{
			WriteLines( this.Output, new string[]{ line } );
		}

		private void WriteLine( StreamWriter sw, string line )
		{
			WriteLines( sw, new string[]{ line } );
		}

		private void WriteLines(string[] lines)
		{
			WriteLines( this.Output, lines );
		}

		/// <summary>
		/// Line counting, and any page break it causes, happens before the line is written so the
		/// line lands on the new page.
		/// </summary>
		private void WriteLines( StreamWriter sw, string[] lines )
		{
			foreach( string str in lines )
			{
				this.incrementLineNo();
				sw.WriteLine(str);
			}
		}

		private void WriteNewLine()
		{
			WriteNewLine( this.Output );
		}

		private void WriteNewLine( StreamWriter sw )
		{
			this.incrementLineNo();
			sw.WriteLine();
		}

		private void WriteString( string str )
		{
			WriteString( this.Output, str );
		}

		private void WriteString( StreamWriter sw, string str )
		{
			sw.Write(str);
		}

		/// <summary>
		/// Flushes buffered text first so it comes before the raw bytes in the file. The bytes are
		/// then written straight to the base stream, bypassing the writer's ASCII encoding.
		/// </summary>
		private void WriteBytes( StreamWriter sw, byte[] bts )
		{
			sw.Flush();
			sw.BaseStream.Flush();
			sw.BaseStream.Write( bts, 0, bts.Length );
			sw.BaseStream.Flush();
		}

		private void WriteBytes( byte[] bts )
		{
			WriteBytes( this.Output, bts );
		}

		/// <summary>
		/// Table layout model: wraps each row, sets the border flags, then precomputes the
		/// horizontal border line above each row plus one after the last, so hBorders has
		/// Rows.Length+1 entries.
		/// </summary>
		private class TextTable
		{
			iTable table;
			TextRow[] textRows;
			string[] hBorders;

			internal TextTable( iTable tbl )
			{
				table = tbl;
				textRows = new TextRow[tbl.Rows.Count];
				for( int i=0; i<textRows.Length; i++ )
				{
					textRows[i] = new TextRow( tbl.Rows[i] );
				}

				// Borders must be set before hBorders is built, since TopBorder and BottomBorder
				// read the flags setBorders writes. The table has at least one row here, because
				// ITableProcessor skips empty tables before construction.
				setBorders();

				hBorders = new string[ textRows.Length+1 ];
				if( hBorders.Length > 0 )
				{
					hBorders[0] = textRows[0].TopBorder();
					for( int i=1; i<textRows.Length; i++ )
					{
						// Between two rows, the upper row's bottom and the lower row's top are
						// drawn as one line.
						hBorders[i] = combineBorders( textRows[i].TopBorder(), textRows[i-1].BottomBorder());
					}
					hBorders[textRows.Length] = textRows[textRows.Length-1].BottomBorder();
				}
			}

			/// <summary>
			/// Merges two border lines char by char with the priority corner, then
			/// CellGrandTotalChar, then the dash, else a space. Past the shorter string, the longer
			/// one's chars are copied. Example: "+-- +" over "+=== " gives "+===+".
			/// </summary>
			private string combineBorders( string top, string bottom )
			{
				char[] topCs	= top.ToCharArray();
				char[] bottomCs	= bottom.ToCharArray();
				int maxlen		= Math.Min( topCs.Length, bottomCs.Length );

				StringBuilder prebuffer = new StringBuilder( Math.Max( topCs.Length, bottomCs.Length ));

				for( int i=0; i<maxlen; i++ )
				{
					char top1	= topCs[i];
					char bottom1= bottomCs[i];

					if( top1 == TableCornerChar || bottom1 == TableCornerChar )
					{
						prebuffer.Append( TableCornerChar );
					}
					else if( top1 == CellGrandTotalChar || bottom1 == CellGrandTotalChar )
					{
						prebuffer.Append( CellGrandTotalChar );
					}
					else if( top1 == CellSubTotalChar || bottom1 == CellSubTotalChar )
					{
						prebuffer.Append( CellSubTotalChar );
					}
					else
					{
						prebuffer.Append( Spacer );
					}
				}
				if( maxlen < Math.Max(topCs.Length, bottomCs.Length) )
				{
					char[] arr= topCs.Length > bottomCs.Length ? topCs : bottomCs;
					
					prebuffer.Append( arr, maxlen, Math.Max(topCs.Length, bottomCs.Length)-maxlen  );
				}
				return prebuffer.ToString();
			}

			/// <summary>
			/// Lines needed from a row to the table end: each row's height plus one for each
			/// non-blank border above it, plus the final border. Example: heights 2 and 1 with all
			/// three borders non-blank give 1+2+1+1+1 = 6. An index outside the rows throws.
			/// </summary>
			internal int PendingHeight( int startFromRowIndex )
			{
				if( startFromRowIndex < 0 || startFromRowIndex >= Rows.Length )
				{
					throw new ArgumentOutOfRangeException("Row Index ("+startFromRowIndex+") is not in range: 0 - "+(Rows.Length-1));
				}
				int res = 0;
				for( int i = startFromRowIndex; i < Rows.Length ; i++ )
				{
					res += (this.HorizontalBorders[i].Trim().Equals( string.Empty ) ? 0:1) + Rows[i].MaxCellHeight;
				}
				res += (this.HorizontalBorders[Rows.Length].Trim().Equals( string.Empty ) ? 0:1);
				return res;
			}

			internal int TotalTableHeight
			{
				get{ return PendingHeight(0); }
			}
			
			internal string[] HorizontalBorders
			{
				get{ return hBorders; }
			}

			/// <summary>
			/// Flags are applied in order: table-level borders, then each row's own flags, then
			/// each TextRow recomputes its vertical border chars from the cell flags. Table
			/// Horizontal becomes Top on every row but the first, which the border merge turns into
			/// a line between rows.
			/// </summary>
			private void setBorders()
			{
				if( table.HasRBorders( RBorders.Left ) )
				{
					foreach( TextRow tr in Rows )
					{
						tr.setBorders( RBorders.Left );
					}
				}
				if( table.HasRBorders( RBorders.Right ) )
				{
					foreach( TextRow tr in Rows )
					{
						tr.setBorders( RBorders.Right );
					}
				}
				if( table.HasRBorders( RBorders.Top ) )
				{
					textRows[0].setBorders( RBorders.Top );
				}
				if( table.HasRBorders( RBorders.Bottom ) )
				{
					textRows[textRows.Length-1].setBorders( RBorders.Bottom );
				}
				if( table.HasRBorders( RBorders.Vertical ) )
				{
					foreach( TextRow tr in textRows )
					{
						tr.setBorders( RBorders.Vertical );
					}
				}
				if( table.HasRBorders( RBorders.Horizontal ) )
				{
					for( int i=1; i<textRows.Length; i++ )
					{
						textRows[i].setBorders( RBorders.Top );
					}
				}
				foreach( TextRow row in textRows )
				{
					if( row.Row.HasRBorders( RBorders.Left ) )
					{
						row.setBorders( RBorders.Left );
					}
					if( row.Row.HasRBorders( RBorders.Right ) )
					{
						row.setBorders( RBorders.Right );
					}
					if( row.Row.HasRBorders( RBorders.Vertical ) )
					{
						row.setBorders( RBorders.Vertical );
					}
					if( row.Row.HasRBorders( RBorders.Top ) )
					{
						row.setBorders( RBorders.Top );
					}
					if( row.Row.HasRBorders( RBorders.Bottom ) )
					{
						row.setBorders( RBorders.Bottom );
					}
				}
				foreach( TextRow tr in textRows )
				{
					tr.setBorders();
				}
			}

			internal iTable Table
			{
				get{ return table; }
			}
			
			internal TextRow[] Rows
			{
				get{ return textRows; }
			}
		}

		/// <summary>
		/// One printed row: merged cells collapsed into one TextCell, the vertical border char
		/// before each cell and after the last, and the tallest cell height in wrapped lines.
		/// </summary>
		private class TextRow
		{
			iRow row;
			TextCell[] textCells;
			int maxCellHeight;

			char[] vBorders;
			private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<iCell, object> sAbsorbed =
				new System.Runtime.CompilerServices.ConditionalWeakTable<iCell, object>();

			/// <summary>
			/// A cell flagged Merged absorbs the cell after it through Merge. Because skip takes
			/// the absorbed cell's flag, a run of merged cells all fold into the first. Example:
			/// cells A(Merged), B(Merged), C give one TextCell for A holding B and C.
			/// </summary>
			internal TextRow( iRow ir )
			{
				row = ir;
				maxCellHeight = 0;

				bool skip = false;
				ArrayList tcs = new ArrayList();
				iCell cell = null;
				foreach( iCell ic in row.Cells )
				{
					if( !skip )
					{
						cell = ic;
						tcs.Add( ic );
					}
					else if( !sAbsorbed.TryGetValue( ic, out _ ) )
					{
						// a repeated header comes here again: its cells are merged once only
						cell.Merge( ic );
						sAbsorbed.Add( ic, null );
					}
					skip = ic.Merged;
				}
				textCells = new TextCell[tcs.Count];
				// One border slot per cell boundary, including both outer edges, all starting as
				// spaces.
				vBorders = new char[textCells.Length+1];
				for( int i=0; i<textCells.Length; i++ )
				{
					vBorders[i] = Spacer;
					textCells[i] = new TextCell( (iCell)tcs[i] );
					if( maxCellHeight < textCells[i].SplitLinesHeight )
					{
						maxCellHeight = textCells[i].SplitLinesHeight;
					}
				}
				vBorders[ textCells.Length ] = Spacer;
			}

			/// <summary>
			/// Builds the line above the row: a corner char before each cell from the flags on both
			/// sides of it, then the cell's segment, then a closing corner from the row's Right and
			/// Top flags. The row's Left and Top act as the cell before the first.
			/// </summary>
			internal string TopBorder()
			{
				bool prevHasVB = row.HasRBorders(RBorders.Left);
				bool prevHasHB = row.HasRBorders(RBorders.Top);
				bool cellHasVB = false;
				bool cellHasHB = false;

				StringBuilder prebuffer = new StringBuilder();
				char corner = Spacer;
				foreach( TextCell tc in textCells )
				{
					cellHasVB = tc.Cell.HasRBorders(RBorders.Left);
					cellHasHB = tc.Cell.HasRBorders(RBorders.Top);

					corner = ConstructCorner(cellHasVB, cellHasHB, prevHasVB, prevHasHB);
					prebuffer.Append( corner + "" + tc.TopBorder() );
					
					prevHasVB = tc.Cell.HasRBorders(RBorders.Right);
					prevHasHB = cellHasHB;
				}
				cellHasVB = row.HasRBorders(RBorders.Right);
				cellHasHB = row.HasRBorders(RBorders.Top);
				corner = ConstructCorner(cellHasVB, cellHasHB, prevHasVB, prevHasHB);
				prebuffer.Append( corner );

				return prebuffer.ToString();
			}

			private char ConstructCorner( bool hasVB, bool hasHB, bool hasGT )
			{
				char retChar	= Spacer;
				if( hasVB && hasHB != false )
				{
					retChar = TableCornerChar;
				}
				else if( !hasVB )
				{
					if( hasHB )
					{
						retChar = hasGT ? CellGrandTotalChar : TableHorizontalBorder;
					}
				}
				return retChar;
			}

			/// <summary>
			/// A corner is TableCornerChar when a vertical border is on either side and a
			/// horizontal on either side. It is TableHorizontalBorder when neither side has a
			/// vertical and both have a horizontal, and a space otherwise. Example: only the
			/// previous cell has a top border and there are no verticals, which gives a space.
			/// </summary>
			private char ConstructCorner( bool hasVB, bool hasHB, bool prevCellHasVB, bool prevCellHasHB )
			{
				char retChar	= Spacer;
				if( (hasVB || prevCellHasVB) )
				{
					if( (hasHB || prevCellHasHB) )
					{
						retChar = TableCornerChar;
					}
				}
				else if( !hasVB && !prevCellHasVB )
				{
					if( hasHB )
					{
						if( prevCellHasHB )
						{
							retChar = TableHorizontalBorder;
						}
					}
				}
				return retChar;
			}
			
			/// <summary>
			/// Same construction as TopBorder, using the Bottom flags.
			/// </summary>
			internal string BottomBorder()
			{
				bool prevHasVB = row.HasRBorders(RBorders.Left);
				bool prevHasHB = row.HasRBorders(RBorders.Bottom);
				bool cellHasVB = false;
				bool cellHasHB = false;

				StringBuilder prebuffer = new StringBuilder();
				char corner = Spacer;
				foreach( TextCell tc in textCells )
				{
					cellHasVB = tc.Cell.HasRBorders(RBorders.Left);
					cellHasHB = tc.Cell.HasRBorders(RBorders.Bottom);

					corner = ConstructCorner(cellHasVB, cellHasHB, prevHasVB, prevHasHB);
					prebuffer.Append( corner + "" + tc.BottomBorder() );

					prevHasVB = tc.Cell.HasRBorders(RBorders.Right);
					prevHasHB = cellHasHB;
				}
				cellHasVB = row.HasRBorders(RBorders.Right);
				cellHasHB = row.HasRBorders(RBorders.Bottom);
				corner = ConstructCorner(cellHasVB, cellHasHB, prevHasVB, prevHasHB);
				prebuffer.Append( corner );

				return prebuffer.ToString();
			}

			internal char[] VBorder
			{
				get { return vBorders; }
			}
			
			internal iRow Row
			{
				get{ return row; }
			}
			internal TextCell[] Cells
			{
				get{ return textCells; }
			}
			internal int MaxCellHeight
			{
				get{ return maxCellHeight; }
			}

			/// <summary>
			/// Records the border on the row and passes it to the affected cells: Top and Bottom go
			/// on every cell, Left on the first, Right on the last, and Vertical on both sides of
			/// each inner boundary. Left, Right and Vertical also set the matching VBorder chars.
			/// Top|Bottom and Horizontal set only the row's flag.
			/// </summary>
			internal void setBorders( RBorders rb )
			{
				row.Borders = rb;
				switch( rb )
				{
					case RBorders.Top :
						foreach( TextCell tc in this.textCells )
						{
							tc.Cell.Borders = RBorders.Top;
						}
						break;
					case RBorders.Bottom :
						foreach( TextCell tc in this.textCells )
						{
							tc.Cell.Borders = RBorders.Bottom;
						}
						break;
					case RBorders.Top | RBorders.Bottom :
						break;
					case RBorders.Left :
						textCells[0].Cell.Borders = RBorders.Left;
						vBorders[0] = TableVerticalBorder;
						break;
					case RBorders.Right :
						textCells[textCells.Length-1].Cell.Borders = RBorders.Right;
						vBorders[textCells.Length] = TableVerticalBorder;
						break;
					case RBorders.Vertical :
						for( int i=1; i<vBorders.Length-1; i++)
						{
							textCells[i-1].Cell.Borders	= RBorders.Right;
							textCells[i].Cell.Borders	= RBorders.Left;
							vBorders[i]					= TableVerticalBorder;
						}
						break;
					case RBorders.Horizontal :
						break;
				}
			}
			
			/// <summary>
			/// Recomputes VBorder from the cell flags. An inner boundary gets the vertical border
			/// when either neighbouring cell has a border on that side, so flags that row or table
			/// rules set on cells show up in VBorder.
			/// </summary>
			internal void setBorders()
			{
				if( textCells != null && textCells.Length > 0 )
				{
					if( textCells[0].Cell.HasRBorders( RBorders.Left ) )
					{
						vBorders[0] = TableVerticalBorder;
					}
					for( int i=1; i<textCells.Length; i++ )
					{
						if( textCells[i].Cell.HasRBorders( RBorders.Left ) ||
							textCells[i-1].Cell.HasRBorders( RBorders.Right ) )
						{
							vBorders[i] = TableVerticalBorder;
						}
					}
					if( textCells[textCells.Length-1].Cell.HasRBorders( RBorders.Right )  )
					{
						vBorders[textCells.Length] = TableVerticalBorder;						
					}
				}
			}
		}

		/// <summary>
		/// Wrapped content of one cell: its texts split into TextLines, with splitLinesHeight as
		/// the total of their line counts.
		/// </summary>
		private class TextCell
		{
			iCell cell;
			TextLine[] lines;

			int splitLinesHeight;

			internal TextCell( iCell ic )
			{
				cell = ic;
				splitLinesHeight = 0;
				if( ic.LineSeparator == null )
				{
					// An adjusting subtotal cell gets a leading line of dashes across its width.
					// AdjSubTotalDone stays on the cell, so a table rebuilt later, like a header
					// printed on every page, does not insert the line again.
					if( (cell.TotalCell).Equals(RTotals.AdjSubTotal) && !cell.AdjSubTotalDone )
					{
						ic.Para.Texts.Insert( 0, (""+CellSubTotalChar).PadLeft(ic.Width, CellSubTotalChar) );
						cell.AdjSubTotalDone	= true;
					}
					lines = new TextLine[ic.Para.Texts.Count];
					for( int i=0; i<lines.Length; i++ )
					{
						lines[i] = new TextLine( ic.Para.Texts[i] );
						splitLinesHeight += lines[i].SplitLines.Length;
					}
				}
				else
				{
					// A separator cell is one line of LineCharacter as wide as the smaller of the
					// cell and the separator, aligned within the cell; splitLinesHeight stays 0
					// here.
					iLineSeparator ils = ic.LineSeparator;
					string tmp		= (""+ils.LineCharacter+"").PadRight(Math.Min( ic.Width,
													ic.LineSeparator.Width ), ils.LineCharacter);
					string prebuffer = TextEngine.PrintAText( tmp, ic.Width, ils.HAlign );
					lines = new TextLine[1];
					lines[0] = new TextLine( prebuffer );
				}
			}

			internal iCell Cell
			{
				get{ return cell; }
			}

			internal int SplitLinesHeight
			{
				get{ return this.splitLinesHeight; }
			}

			internal string TopBorder()
			{
				return BorderString( RBorders.Top );
			}

			internal string BottomBorder()
			{
				return BorderString( RBorders.Bottom );
			}

			/// <summary>
			/// Starts with the dash when the cell has that border, then total types override it.
			/// HangingTotal is blank above and '=' below, SubTotal has dashes above and blank
			/// below, Total has dashes above and '=' below, and GrandTotal has '=' on both. The
			/// char is repeated to the cell width.
			/// </summary>
			private string BorderString( RBorders rb )
			{
				char underlineChar = Spacer;
				if( cell.HasRBorders( rb ) )
				{
					underlineChar = TableHorizontalBorder;
				}
				bool top = ((RBorders)rb).Equals( RBorders.Top );
				switch( cell.TotalCell )
				{
					case RTotals.HangingTotal :
						underlineChar = (top) ? Spacer : CellGrandTotalChar;
						break;
					case RTotals.SubTotal :
						underlineChar = (top) ? CellSubTotalChar : Spacer;
						break;
					case RTotals.Total :
						underlineChar = (top) ? CellSubTotalChar : CellGrandTotalChar;
						break;
					case RTotals.GrandTotal :
						underlineChar = CellGrandTotalChar;
						break;
				}
				return (""+underlineChar).PadRight(cell.Width, underlineChar);
			}
			
			internal string GetLine( int lineno, int maxHeight )
			{
				int tmpwidth = 0;
				string retstr = null;
				
				switch( cell.VAlign )
				{
					case RVAlignment.Top :
					case RVAlignment.Centre :
						foreach( TextLine tl in lines )
						{
							int thisline = lineno-tmpwidth;
							if(  thisline < tl.SplitLines.Length )
							{
								retstr = tl.SplitLines[thisline];
								break;
							}
							tmpwidth += tl.SplitLines.Length;
						}
						break;
					
					case RVAlignment.Bottom :
						if( lineno < ( (int)maxHeight-(int)this.splitLinesHeight ) )
						{
							return String.Empty;
						}

						lineno -= maxHeight-splitLinesHeight;
						foreach( TextLine tl in lines )
						{
							int thisline = lineno-tmpwidth;
							if( thisline < tl.SplitLines.Length  )
							{
								retstr = tl.SplitLines[thisline];
								break;
							}
							tmpwidth += tl.SplitLines.Length;
						}
						break;
				}
				return retstr == null ? String.Empty : retstr;
			}

			/// <summary>
			/// Text cells use the alignment of the iText that owns the line; separator cells use
			/// the separator's own alignment.
			/// </summary>
			internal RHAlignment GetLineHA( int lineno, int maxHeight )
			{
				return cell.LineSeparator == null ?
							GetLineIText( lineno, maxHeight ).HAlign:
							cell.LineSeparator.HAlign;
			}

			/// <summary>
			/// Same walk as GetLine, but returns the iText that owns the line, or null where there
			/// is none.
			/// </summary>
			public iText GetLineIText( int lineno, int maxHeight )
			{
				int tmpwidth = 0;
				iText retstr = null;
				
				switch( cell.VAlign )
				{
					case RVAlignment.Top :
					case RVAlignment.Centre :
						foreach( TextLine tl in lines )
						{
							int thisline = lineno-tmpwidth;
							if(  thisline < tl.SplitLines.Length )
							{
								retstr = tl.Text;
								break;
							}
							tmpwidth += tl.SplitLines.Length;
						}
						break;
					
					case RVAlignment.Bottom :
						if( lineno < ( (int)maxHeight-(int)this.splitLinesHeight ) )
						{
							return null;
						}

						lineno -= maxHeight-splitLinesHeight;
						foreach( TextLine tl in lines )
						{
							int thisline = lineno-tmpwidth;
							if( thisline < tl.SplitLines.Length  )
							{
								retstr = tl.Text;
								break;
							}
							tmpwidth += tl.SplitLines.Length;
						}
						break;
				}
				return retstr;
			}
		}

		/// <summary>
		/// One text's wrapped lines for table cells, built with the same rules as ITextProcessor,
		/// including the underline line. The string constructor holds one preformatted line with no
		/// iText.
		/// </summary>
		private class TextLine
		{
			iText text;
			string[] splitLines;
			internal TextLine( string str )
			{
				splitLines = new string[]{ str };
			}

			/// <summary>
			/// Lines are stored rather than written, so the row height is known before printing.
			/// </summary>
			internal TextLine( iText it )
			{
				text = it;

				ArrayList alString = null, alMText = null;
				int splitwidth				= 0;
				string cropText				= null;
				string prebuffstr			= "";
			
 				switch( it.IndentStyle )
 				{
 					case RIndent.Hanging :
 					splitwidth		= it.Width-it.Indent;
					cropText		= ( it.CropText && it.Text.Length>splitwidth ) ? it.Text.Substring(0, splitwidth) : it.Text;
 					alString		= it.HyphenSplit ? utilities.FormatHelper.TextSplitter( cropText, it.Width, TextEngine.TextSeparators ) :
															utilities.FormatHelper.TextSplitter( cropText, it.Width );
 					alMText			= new ArrayList();
					string first = "";
					
					if( alString.Count > 0 )
					{
						first		= (string)( (alString.Count==0) ? "" : alString[0] );
						if( alString.Count > 1 )
						{
							string restOfOrig	= cropText.Substring(cropText.IndexOf(first)+first.Length);
							alMText			=	it.HyphenSplit ? utilities.FormatHelper.TextSplitter( restOfOrig, splitwidth, TextEngine.TextSeparators ) :
																	utilities.FormatHelper.TextSplitter( restOfOrig, splitwidth );
						}
						alMText.Insert( 0, first );
					}
					else
					{
						alMText = new ArrayList();
					}

					alString = new ArrayList();
					alString.Add( alMText[0] );

					for( int i=1; i<alMText.Count; i++ )
					{
						string tString = (string)alMText[i];
						alString.Add( TextEngine.PrintAText( ("").PadLeft(it.Indent) + tString, it.Width, it.HAlign ) );
					}
					prebuffstr = TextEngine.GetUnderlineWidth( alMText, it );
					alMText = alString;
						break;
					case RIndent.None :
					case RIndent.Normal :
						splitwidth		= it.Width-it.Indent;
						cropText		= ( it.CropText && it.Text.Length>splitwidth ) ? it.Text.Substring(0, splitwidth) : it.Text;
						alString		= it.HyphenSplit ? utilities.FormatHelper.TextSplitter( cropText, splitwidth, TextEngine.TextSeparators ) :
																utilities.FormatHelper.TextSplitter( cropText, splitwidth );
						alMText			= new ArrayList();
						foreach( string text in alString )
						{
							alMText.Add( TextEngine.PrintAText( ("").PadLeft(it.Indent) + text, it.Width, it.HAlign ) );
						}
						prebuffstr = TextEngine.GetUnderlineWidth( alString, it );
						break;
				}
				if( it.HasRTextStyle(RTextStyle.Underline) )
				{
					alMText.Add( prebuffstr );
				}
				this.splitLines = (string[])alMText.ToArray(typeof(string));
			}

			internal string[] SplitLines
			{
				get{ return splitLines; }
			}
			internal iText	Text
			{
				get{ return text; }
			}
		}
	}
}
