/*
 * A table of fixed character width that holds columns and rows. ConstructColumns must run before
 * rows are made, because each new row copies the current columns into its cells. Style, size,
 * alignment and vertical alignment set on the table cascade to existing rows and from them to
 * cells. FinishingTouches turns table borders into row borders and then calls each row's
 * FinishingTouches, so it belongs after all rows and borders are in place.
 */
using System;
using System.Runtime.InteropServices;

namespace abstraction.reporting
{
	[ComVisible(true)]
	internal sealed class RTable : RTabular, iTable
	{
		private IRowCollection rows;
		private IColumnCollection columns;

		internal RTable(RVAlignment rva, RBorders brdr, RTextStyle rts, RTextSize rtz, RHAlignment rha, int width) : base(rva, brdr, rts, rtz, rha, width)
		{
			rows = new IRowCollection(this);
			columns = new IColumnCollection(this);
		}

		public override ReportingTypes MyType
		{
			get
			{
				return ReportingTypes.Table;
			}
		}

		public IRowCollection Rows
		{
			get
			{
				return rows;
			}
		}

		public iColumn[] ColumnArray
		{
			get
			{
				return columns.ToArray();
			}
			set
			{
				columns.Clear();
				foreach(iColumn twc in value)
					columns.Add(twc);
			}
		}
		public IColumnCollection Columns
		{
			get
			{
				return columns;
			}
		}

		/// <summary>
		/// Every column takes the table's hAlign.
		/// </summary>
		public iColumn[] ConstructColumns(int[] widths)
		{
			RHAlignment[] rhAligns = new RHAlignment[widths.Length];
			for(int index=0; index<rhAligns.Length; index++)
				rhAligns[index]=hAlign;

			return ConstructColumns(widths, rhAligns);
		}

		public iColumn[] ConstructColumns(int[] cwidths, RHAlignment[] rhas)
		{
			bool invalid = false;
			int balanceIndex = 0;
			// Starts at one and adds width plus one per column, so n columns use n+1 separator
			// positions.
			int totalWidth = 1;
			int balanceWidthIndex = -1;
			int[] widths = new int[cwidths.Length];
			cwidths.CopyTo(widths, 0);

			int j;
			for(int i=0; i<widths.Length; i++)
			{
				j=widths[i];
				invalid = invalid||j<0;
				// A zero width marks the column that takes whatever width remains, and at most one
				// such column is allowed.
				if(j==0)
				{
					balanceIndex++;
					balanceWidthIndex = i;
				}
				totalWidth = totalWidth+j+1;
			}
			if(balanceIndex>1)
				throw new ArgumentException("Only one column can have balance width");
			if(invalid)
				throw new ArgumentException("Negative Widths not allowed");
			if(totalWidth>width)
				throw new ArgumentException("Total Width ("+totalWidth+") exceeds Table width ("+width+")");
			if(balanceIndex==1 && width-totalWidth<1)
				throw new ArgumentException("No balance width remaining for column");
			// For example, with table width 80 and widths {10, 0, 20}, totalWidth is 1+11+1+21 =
			// 34, so the middle column gets 46 and the layout fills all 80.
			if(balanceWidthIndex!=-1)
				widths[balanceWidthIndex]=width-totalWidth;
			
			// Old columns are dropped, and rows made earlier keep their cells.
			columns.Clear();
			iColumn[] twcs = new iColumn[widths.Length];
			for(int index = 0; index<widths.Length; index++)
			{
				iColumn twc = new RColumn(this, VAlign, TextStyle, TextSize, RBorders.None, rhas[index], widths[index]);
				columns.Add(twc);
				twcs[index] = twc;
			}
			return twcs;
		}
		public iRow NewRow()
		{
			return NewRow(VAlign, TextStyle, TextSize, RBorders.None, RHAlignment.Left);
		}
		/// <summary>
		/// The new row registers itself with Rows in RRow's constructor.
		/// </summary>
		public iRow NewRow(RVAlignment rva, RTextStyle rts, RTextSize rtz, RBorders brdr, RHAlignment rha)
		{
			return new RRow(this, rva, rts, rtz, brdr, rha, this.Width);
		}

		/// <summary>
		/// Moves rows from iTbl, repointing their Table, and empties iTbl's row list; the rows'
		/// cells are not touched.
		/// </summary>
		public void ImportRows(iTable iTbl)
		{
			foreach(iRow ir in iTbl.Rows)
			{				
				ir.Table = this;
				rows.Add(ir);
			}
			iTbl.Rows.Clear();
		}
		public iRow this[int index]
		{
			get
			{
 				if(index<0 || index>=rows.Count)
					return null;
				return rows[index];
			}
		}

		/// <summary>
		/// Counts column widths only, without separators; IColumnCollection.Add adds those
		/// separately.
		/// </summary>
		public int CalculatedWidth
		{
			get
			{
				int total = 0;
				foreach(iColumn twc in columns)
					total+=twc.Width;
				return total;
			}
		}
		public override RTextStyle TextStyle
		{
			set
			{
				base.TextStyle = value;
				foreach(iRow ir in this.Rows)
					ir.TextStyle = value;
			}
		}
		public override RHAlignment HAlign
		{
			set 
			{
				base.HAlign = value;
				foreach(iRow ir in this.Rows)
					ir.HAlign = value;
			}
		}
		public override RTextSize TextSize
		{
			set
			{
				base.TextSize = value;
				foreach(iRow ir in this.Rows)
					ir.TextSize = value;
			}
		}
		public override void RemoveFromRTextStyle(RTextStyle rts)
		{
			base.RemoveFromRTextStyle(rts);
			foreach(iRow ir in this.Rows)
				ir.RemoveFromRTextStyle(rts);
		}

		public override RVAlignment VAlign
		{
			set 
			{
				base.VAlign = value;
				foreach(iRow ir in this.Rows)
					ir.VAlign = value;
			}
		}

		public override void FinishingTouches()
		{
			/* Take care of the table borders . . . */
			if(rows.Count > 0)
			{
				if(HasRBorders(RBorders.Bottom))
					rows[rows.Count - 1].Borders |= RBorders.Bottom;
				if(HasRBorders(RBorders.Top))
					rows[0].Borders |= RBorders.Top;
				if (HasRBorders(RBorders.Left) || HasRBorders(RBorders.Right) || HasRBorders(RBorders.Vertical))
				{
					// Left, Right and Vertical go to every row.
					RBorders rb = (RBorders)
						((HasRBorders(RBorders.Left) ? RBorders.Left : 0) |
							(HasRBorders(RBorders.Right) ? RBorders.Right : 0) |
							(HasRBorders(RBorders.Vertical) ? RBorders.Vertical : 0));
					foreach (iRow rr in rows)
						rr.Borders |= rb;
				}

				// Horizontal
				if(HasRBorders(RBorders.Horizontal))
				{
					// With three rows, for example, row 0 gets Bottom, row 1 gets Top and Bottom,
					// and row 2 gets Top, giving a rule between each pair.
					for (int i = 0; i < rows.Count; i++)
					{
						if (i != 0)
							rows[i].Borders |= RBorders.Top;
						if(i != rows.Count-1)
							rows[i].Borders |= RBorders.Bottom;
					}
				}
			}
			
			/* Call the time tested FinishingTouches . . . */
			foreach(RRow ri in rows)
				ri.FinishingTouches();
		}
	}
}
