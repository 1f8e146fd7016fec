/*
 * Column template whose width, borders, alignments, size and style are copied into each cell when
 * RRow builds a new row.
 */
using System.Runtime.InteropServices;

namespace abstraction.reporting
{
	[ComVisible(true)]
	internal class RColumn : RTabular, iColumn
	{
		private iTable table;

		internal RColumn(iTable it, RVAlignment rva, RTextStyle rts, RTextSize rtz, RBorders brdr, RHAlignment rha, int width) : base(rva, brdr, rts, rtz, rha, width)
		{
			table = it;
		}

		public override ReportingTypes MyType
		{
			get
			{
				return ReportingTypes.Column;
			}
		}

		public iTable Table
		{
			get
			{
				return this.table;
			}
		}

		public override void FinishingTouches()
		{
		}
	}
}
