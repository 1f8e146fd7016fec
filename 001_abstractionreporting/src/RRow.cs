/*
 * A row of a table that, on construction, builds one cell per column of its table from that
 * column's settings and adds itself to the table's rows, so columns must exist first. Style, size
 * and alignment set on the row cascade into every cell. Merging happens in two steps: MergeMany
 * only flags cells, and FinishingTouches, called from RTable.FinishingTouches, spreads the row's
 * borders onto its cells and gathers merged text into the first cell of each run.
 */
using System;
using System.Runtime.InteropServices;

namespace abstraction.reporting
{
	[ComVisible(true)]
	internal class RRow : RTabular, iRow
	{
		private iTable table;
		private ICellCollection cells;
		
		internal RRow(RTable rt, RVAlignment rva, RTextStyle rts, RTextSize rtz, RBorders brdr, RHAlignment rha, int width) : base (rva, brdr, rts, rtz, rha, width)
		{
			table = rt;
			cells = new ICellCollection(this);
			foreach(RColumn c in rt.Columns)
			{
				RCell cll = new RCell(this, c.Width, c.Borders, c.HAlign, c.TextSize, c.TextStyle, c.VAlign);
				cells.Add(cll);
			}
			table.Rows.Add(this);
		}

		public override ReportingTypes MyType
		{
			get
			{
				return ReportingTypes.Row;
			}
		}

		public iTable Table
		{
			get
			{
				return this.table;
			}
			set
			{
				this.table = value;
			}
		}

		/// <summary>
		/// Flags cells startIndex through startIndex+numCells-2, and the last cell of the run stays
		/// unflagged to end it. For example, (1, 3) flags cells 1 and 2, and FinishingTouches then
		/// moves the text of cells 2 and 3 into cell 1. Widths are not changed.
		/// </summary>
		public void MergeMany(int startIndex, int numCells)
		{
			if(startIndex<0)
				throw new ArgumentException("startIndex should be > 0");
			if(numCells<2)
				throw new ArgumentException("numCells should be >= 2");
			if(startIndex+numCells>cells.Count)
				throw new ArgumentException("startIndex + numCells should be < Cells.Count");

			for(int i=startIndex; i < startIndex+numCells-1; i++)
				cells[i].Merged = true;
		}

		public iCell this[int index]
		{
			get
			{
				if(index<0 || index>=cells.Count)
					return null;
				return cells[index];
			}
		}

		/// <summary>
		/// Values must line up one-for-one with cells, and a null or empty entry leaves that cell
		/// untouched. Each line from FormatHelper.ArrayOfLines is appended to any text the cell
		/// already has.
		/// </summary>
		public void Values(string[] values)
		{
			if(values.Length!=cells.Count)
				throw new ArgumentException("no. of cells and values do not match");
			for(int i = 0; i<values.Length; i++)
			{
				// An exception while filling one cell is caught, and the loop goes on to the next
				// value.
				try
				{
					if(values[i]!=null && !values[i].Equals(String.Empty))
					{
						RCell tc1 = (RCell)cells[i];
						foreach(string ss in utilities.FormatHelper.ArrayOfLines(values[i]))
							tc1.Text = ss;
					}
				} catch{ }
			}
		}
		public int[] Widths
		{
			get
			{
				int[] widths = new int[cells.Count];
				for(int i=0; i<cells.Count; i++)
					widths[i] = ((RCell)cells[i]).Width;
				return widths;
			}
			set
			{
				for(int i=0; i<cells.Count; i++)
					((RCell)cells[i]).Width = value[i];
			}
		}

		public int TotalWidth
		{
			get
			{
				int total = 0;
				foreach(RCell i in cells)
					total+=i.Width;
				return total;
			}
		}

		public override string ToString()
		{
			string p = " ";
			foreach(RCell c in cells)
				p = p + c.ToString() + " ";
			return p;
		}

		public override RTextStyle TextStyle
		{
			set
			{
				base.TextStyle = value;
				foreach(iCell ic in cells)
					ic.TextStyle = value;
			}
		}
		public override RHAlignment HAlign
		{
			set 
			{
				base.HAlign = value;
				foreach(iCell ic in cells)
					ic.HAlign = value;
			}
		}
		public override RTextSize TextSize
		{
			set
			{
				base.TextSize = value;
				foreach(iCell ic in cells)
					ic.TextSize = value;
			}
		}
		public override void RemoveFromRTextStyle(RTextStyle rts)
		{
			base.RemoveFromRTextStyle(rts);
			foreach(iCell ic in cells)
				ic.RemoveFromRTextStyle(rts);
		}
		public override RVAlignment VAlign
		{
			set 
			{
				base.VAlign = value;
				foreach(iCell ic in cells)
					ic.VAlign = value;
			}
		}

		/// <summary>
		/// Both start and end are inclusive.
		/// </summary>
		public void TotalCell(RTotals tot, int start, int end)
		{
			for(int index=start; index<=end; index++)
				cells[index].TotalCell=tot;
		}

		public override void FinishingTouches()
		{
			// The count check keeps cells[0] and cells[Count-1] from throwing on an empty row.
			if(cells.Count>0)
			{
				// Only the Top, Bottom, Left and Right flags act here: Top and Bottom go to every
				// cell, Left to the first cell and Right to the last.
				foreach(RBorders rb in Enum.GetValues(typeof(RBorders)))
				{
					if (HasRBorders(rb))
					{
						switch (rb)
						{
							case RBorders.Top | RBorders.Bottom:
								break;
							case RBorders.Top:
							case RBorders.Bottom:

								// Cycle thru the cells and add the current border to all
								foreach (iCell cell in cells)
									cell.Borders |= rb;
								break;
							case RBorders.Left:
								// Add the border to the first cell . . .
								cells[0].Borders |= RBorders.Left;
								break;
							case RBorders.Right:
								// Add the border to the last cell . . . .
								cells[cells.Count-1].Borders |= RBorders.Right;
								break;
						}
					}
				}
			}

			// The text of each cell that follows a merged cell goes to the first cell of the run,
			// so a run of merged cells collects into its first cell.
			iCell prev=null;
			bool prevMerged = false;
			foreach(iCell cll in cells)
			{
				if(prevMerged && prev!=null)
				{
					prev.Para.Texts.AddRange(cll.Para.Texts);
					cll.Para.Texts.Clear();
				}
				else
					prev = cll;
				prevMerged = cll.Merged;
			}
		}

		public ICellCollection Cells
		{
			get
			{
				return this.cells;
			}
		}

		/// <summary>
		/// Places cellCount cells from srcRow, starting at srcStart, into this row from dstStart
		/// on, and repoints each cell's Row to this row. An out-of-range source index gets null
		/// from RRow's indexer and then fails on the Row assignment.
		/// </summary>
		public void ImportCells(iRow srcRow, int srcStart, int dstStart, int cellCount)
		{
			// Implements the Import Cells functionality . . .
			iCell srcCell = null;
			for(int index = 0; index < cellCount; index ++)
			{
				srcCell = srcRow[index + srcStart];
				srcCell.Row = this;
				this.Cells[dstStart + index] = srcCell;
			}
		}
	}
}
