/*
 * Enumerations for report layout, text formatting, borders, alignment and totals.
 */
using System;
using System.Runtime.InteropServices;

namespace abstraction.reporting
{
	[ComVisible(true)]
	public enum RPageLayout
	{
		/// <summary>
		/// These values double as default page widths in Reporting.NewReport.
		/// </summary>
		Portrait = 80,
		Landscape = 132
	}

	[ComVisible(true)]
	public enum RTextSize
	{
		Condensed,
		SemiNormal,
		Normal,
		Enlarged
	}

	[ComVisible(true)]
	[Flags]
	public enum RTextStyle
	{
		/// <summary>
		/// Flag values combine, so Bold|Italics is 5.
		/// </summary>
		None		=	0,
		Bold		=	1,
		Underline	=	2,
		Italics		=	4
	}

	[ComVisible(true)]
	public enum RHAlignment
	{
		Left,
		Right,
		Centre
	}

	[ComVisible(true)]
	public enum RIndent			/* For Paragraph */
	{
		None,
		Normal,
		Hanging
	}

	[ComVisible(true)]
	[Flags]
	public enum RBorders
	{
		None		=	0,
		Top			=	1,
		Bottom		=	2,
		Left		=	4,
		Right		=	8,
		/// <summary>
		/// Outer is 15 and All is 63.
		/// </summary>
		Outer		=	Top | Bottom | Left | Right,
		/// <summary>
		/// RTable.FinishingTouches turns Horizontal into Top and Bottom borders between adjacent
		/// rows and passes Vertical on to every row.
		/// </summary>
		Horizontal	=	16,
		Vertical	=	32,
		All			=	Outer | Horizontal | Vertical
	}

	[ComVisible(true)]
	public enum RVAlignment
	{
		Top,
		Centre,
		Bottom
	}

	[ComVisible(true)]
	public enum RTotals
	{
		None,
		SubTotal,
		AdjSubTotal,
		Total,
		HangingTotal,
		GrandTotal
	}

	[ComVisible(true)]
	public enum RCellMode
	{
		Text,
		LineSep
	}

	[ComVisible(true)]
	public enum RUnderlineStyle
	{
		MaxLine,
		LastLine,
		MaxWidth
	}
}
