/*
 * One table cell, which keeps its lines of text in an RPara and copies its width, style, size and
 * alignment into that paragraph whenever they are set. RRow creates cells from column templates,
 * flags merged runs and later moves their text together, while Merge here joins another cell's
 * text and width directly. A cell can also carry a line separator sized to its width, plus totals
 * flags that this class only stores.
 */
using System.Text;
using System.Runtime.InteropServices;

namespace abstraction.reporting
{
	[ComVisible(true)]
	internal class RCell : RTabular, iCell
	{
		private RRow row;
		private RPara para;
		private bool merged;
		private RTotals totalCell;
		private bool adjSubTotalDone;
		private RLineSeparator lineSep;

		/// <summary>
		/// The paragraph starts with the same style, size, alignment and width as the cell.
		/// </summary>
		internal RCell(RRow rr, int width, RBorders brdr, RHAlignment rha, RTextSize rtz, RTextStyle rts, RVAlignment rva) : base (rva, brdr, rts, rtz, rha, width)
		{
			row = rr;
			para = new RPara(rts, rtz, rha, width);
			merged = false;
			totalCell = RTotals.None;
			lineSep = null;
		}

		public override ReportingTypes MyType
		{
			get
			{
				return ReportingTypes.Cell;
			}
		}

		public iLineSeparator LineSeparator
		{
			get
			{
				return lineSep;
			}
			set
			{
				lineSep = (RLineSeparator) value;
			}
		}

		public void SetLineSepMode()
		{
			SetLineSepMode('-');
		}

		public void SetLineSepMode(char ch)
		{
			SetLineSepMode(ch, this.width);
		}

		/// <summary>
		/// The separator takes the cell's current style, size and alignment; later style changes do
		/// not reach it.
		/// </summary>
		public void SetLineSepMode(char pch, int pwidth)
		{
			lineSep = new RLineSeparator(pch, TextStyle, TextSize, HAlign, pwidth);
		}

		public void Merge(iCell tcll)
		{
			para.Texts.AddRange(tcll.Para.Texts);
			// The extra one takes back the separator column between the two cells, so widths 10
			// and 8 give 19. The other cell keeps its own text, and Merged is left unchanged.
			this.Width += tcll.Width+1;
			if(lineSep!=null)
				lineSep.Width += tcll.Width + 1;
		}

		public bool AdjSubTotalDone
		{
			get
			{
				return adjSubTotalDone;
			}
			set
			{
				adjSubTotalDone = value;
			}
		}
		
		public bool Merged
		{
			get
			{
				return merged;
			}
			set
			{
				merged=value;
			}
		}

		public RTotals TotalCell
		{
			get
			{
				return totalCell;
			}
			set
			{
				totalCell=value;
			}
		}

		public iRow Row
		{
			get
			{
				return row;
			}
			set
			{
				row = (RRow) value;
			}
		}
		public iPara Para
		{
			get
			{
				return para;
			}
		}

		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			if(para.Texts.Count>0)
				sb.Append(para.Texts[0].Text);
			for(int index = 1; index < para.Texts.Count; index ++)
				sb.Append("\n"+para.Texts[index].Text);
			return sb.ToString();
		}
		public string Text
		{
			get
			{
				return this.ToString();
			}
			set
			{
				// Appends a line rather than replacing; SetText clears first.
				para.Texts.Add(value);
			}
		}

		public void SetText(string value)
		{
			para.Texts.Clear();
			this.Text = value;
		}
		public override int Width
		{
			set
			{
				width = value;
				para.Width = value;
			}
		}
		public override RTextStyle TextStyle
		{
			set
			{
				base.TextStyle = value;
				para.TextStyle = value;
			}
		}
		public override RHAlignment HAlign
		{
			set 
			{
				base.HAlign = value;
				para.HAlign = value;
			}
		}
		public override RTextSize TextSize
		{
			set
			{
				base.TextSize = value;
				para.TextSize = value;
			}
		}
		public override void RemoveFromRTextStyle(RTextStyle rts)
		{
			base.RemoveFromRTextStyle(rts);
			para.RemoveFromRTextStyle(rts);
		}

		public override void FinishingTouches()
		{
		}
	}
}
