/*
 * Option enums whose members are numbered explicitly from zero in steps of one, so each value
 * equals its position. Anything that stores these values as integers or compares them that way
 * relies on that order.
 */
namespace cyraVel.Library0708 {
	public enum eFileUsrOrder {
		FileNo = 0,
		Staff = 1,
	}
	public enum eMisAllPartic {
		All = 0,
		Partic = 1,
	}
	public enum eMisBDayOptn {
		All = 0,
		Month = 1,
		Date = 2,
	}
	public enum eMisFileNdxOrder {
		FileNo = 0,
		FileNm = 1,
		Group = 2,
	}
	public enum eMisMainOrder {
		FileNo = 0,
		Group = 1,
		Ward = 2,
		AoCode = 3,
		Status = 4,
	}
	public enum eMisRefundEntries {
		All = 0,
		Pending = 1,
	}
	public enum eMisRetDate {
		All = 0,
		D31_7 = 1,
		D31_10 = 2,
	}
	public enum eMisRetDateField {
		Pan = 0,
		Gir = 1,
	}
	public enum eMisRetEntries {
		All = 0,
		Pending = 1,
		Filed = 2,
	}
	public enum ePageOptions {
		Multiple = 0,
		All = 1,
		Even = 2,
		Odd = 3,
	}
	public enum eRepPage {
		LetterPad = 0,
		PlainPaper = 1,
	}
	public enum eSofIMode {
		Sumry = 0,
		SumryAnex = 1,
		Detail = 2,
		SumryDetail = 3,
		OnlyAnex = 4,
	}
	public enum eSrvcTxRetPrd {
		FirstHalf = 0,
		SecondHalf = 1,
	}
}
