/*
 * Defines a particulars master entity mapped to a MySQL table through attributes, ships a fixed
 * seed list of descriptions, and offers helpers that search and filter entries. A static
 * constructor fills a private array once, and the InitialData-marked property exposes that array.
 * Each entry pairs a Row_Id, a category number in Modul_Categ and a description. The seed list
 * puts most entries in category 1 and a set of bank names in category 8. GetStringArray and
 * ParticListHasItem work on descriptions alone, while MstParticList selects entries by category
 * and can append extra entries after that selection.
 */
using System;
using System.Collections.Generic;
using cyraVel.Common0708;

using abstraction.tattva.winforms;
using abstraction.tattva;
using abstraction.tattva.sql.mysql5;

using cyraVel.Library0708;

namespace cyraVel.Library0708 {
	/// <summary>
	/// A persistable row made of a key, a category number and a description. Attributes on the
	/// properties drive table mapping, form binding and data width, while the properties themselves
	/// read and write plain backing fields with no checks.
	/// </summary>
	[Serializable]
	[MysqlTable(typeof(cs0708), DatabaseEngine.InnoDB)]
	public class Mst_Partic {
		/// <summary>
		/// The empty-array initializer runs before the static constructor body, so this field is
		/// never null, even before the seed array replaces it.
		/// </summary>
		private static Mst_Partic[]		sMstInitialData = new Mst_Partic[0];

		/// <summary>
		/// -1 stands for a row with no key yet; it equals the NullValue declared on Row_Id.
		/// </summary>
		private long		mRow_Id = -1;
		/// <summary>
		/// Defaults to category 1, the category most seed entries use.
		/// </summary>
		private int		mModul_Categ = 1;
		/// <summary>
		/// Starts empty rather than null, since ParticListHasItem calls Equals on each description
		/// and would throw on a null one.
		/// </summary>
		private string		mPartic_Desc = "";

		/// <summary>
		/// Keeps every default: Row_Id -1, category 1 and an empty description.
		/// </summary>
		public Mst_Partic() { }
		public Mst_Partic(int pModul_Categ, string pPartic_Desc) { 
			mModul_Categ = pModul_Categ;
			mPartic_Desc = pPartic_Desc;
		}
		/// <summary>
		/// Sets all three values; the seed list uses this form so each entry carries a fixed
		/// Row_Id.
		/// </summary>
		public Mst_Partic(long pRow_Id, int pModul_Categ, string pPartic_Desc) { 
			mRow_Id = pRow_Id;
			mModul_Categ = pModul_Categ;
			mPartic_Desc = pPartic_Desc;
		}

		#region properties
		/// <summary>
		/// The key is marked AutoGenerate, and NullValue -1L matches the unsaved default in
		/// mRow_Id. DataSourceUpdateMode.Never means the bound text box never writes edits back
		/// into this property.
		/// </summary>
		[MysqlPrimaryKeyColumn(NotNull = true, AutoGenerate = true)]
		[TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
		[Data(20, NullValue = -1L)]
		public long Row_Id {
			get { return mRow_Id; }
			set { mRow_Id = value; }
		}
		
		/// <summary>
		/// Holds the name of the Modul_Categ property, so other code can refer to that column
		/// without repeating the literal.
		/// </summary>
		public const string col_Modul_Categ = "Modul_Categ";
		/// <summary>
		/// The category number that MstParticList.FilterToArray matches on; the seed data uses 1
		/// and 8. As with the other bound controls, the combo box never pushes edits back to the
		/// object.
		/// </summary>
		[ComboBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
		[MysqlColumn(NotNull = true)]
		[Data(2, NullValue=0)]
		public int Modul_Categ {
			get { return mModul_Categ; }
			set { mModul_Categ = value; }
		}


		/// <summary>
		/// Also carries the primary-key attribute, but without AutoGenerate, so a value must be
		/// supplied rather than generated.
		/// </summary>
		[MysqlPrimaryKeyColumn(NotNull = true)]
		[Data(50, NullValue = "")]
		[TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
		public string Partic_Desc {
			get { return mPartic_Desc; }
			set { mPartic_Desc = value; }
		}
		#endregion properties

		/// <summary>
		/// Runs once, before the first use of the type, and builds every seed row in source order
		/// before publishing them as one array. Each entry uses the three-argument constructor with
		/// an explicit Row_Id. Category 8 is given to a group of bare bank names, while lines such
		/// as savings, FDR or interest entries for the same banks stay in category 1.
		/// </summary>
		static Mst_Partic() {
			// Collects entries while the final count is unknown; ToArray later sizes the published
			// array exactly.
			List<Mst_Partic>		lList = new List<Mst_Partic>();
			// One variable is reused for every entry, but each assignment creates a new object, so
			// the list holds distinct instances.
			Mst_Partic									lInstance;

			// Insertion order here becomes the order of InitialMstData and of any filter result
			// built from a list loaded with it.
			lInstance = new Mst_Partic(1, 1, "Interest on I.T.Refund"); lList.Add(lInstance);
			lInstance = new Mst_Partic(2, 1, "10 (10D) RECEIPT FROM LIC"); lList.Add(lInstance);
			lInstance = new Mst_Partic(3, 1, "10 (15) Interest On ITFC Bonds"); lList.Add(lInstance);
			lInstance = new Mst_Partic(4, 1, "10 (15) Interest On Tax Free Bonds"); lList.Add(lInstance);
			lInstance = new Mst_Partic(5, 1, "10 (33) UTI INCOME - US 64"); lList.Add(lInstance);
			lInstance = new Mst_Partic(6, 1, "10 (35) INTEREST ON US 64 BONDS"); lList.Add(lInstance);
			lInstance = new Mst_Partic(7, 1, "10 (15) INTEREST ON PPF"); lList.Add(lInstance);
			lInstance = new Mst_Partic(8, 1, "10 (33) DIVIDEND FROM ICICI BANK"); lList.Add(lInstance);

			lInstance = new Mst_Partic(21, 1, "Aarti Industries"); lList.Add(lInstance);
			lInstance = new Mst_Partic(22, 1, "ABB LTD"); lList.Add(lInstance);
			lInstance = new Mst_Partic(23, 1, "ACC"); lList.Add(lInstance);
			lInstance = new Mst_Partic(24, 1, "ACCRUED INTERST ON NABARD BOND"); lList.Add(lInstance);
			lInstance = new Mst_Partic(25, 1, "Alfa Level"); lList.Add(lInstance);
			lInstance = new Mst_Partic(26, 1, "Aliance Buy India Fund"); lList.Add(lInstance);
			lInstance = new Mst_Partic(27, 1, "Alliance N.Mill Fund"); lList.Add(lInstance);

			lInstance = new Mst_Partic(39, 1, "ARS Bonds Interest"); lList.Add(lInstance);
			lInstance = new Mst_Partic(30, 1, "As per Income & Expenditure a/c"); lList.Add(lInstance);
			lInstance = new Mst_Partic(31, 1, "As per List"); lList.Add(lInstance);
			lInstance = new Mst_Partic(32, 1, "As per statement"); lList.Add(lInstance);
			lInstance = new Mst_Partic(33, 1, "As per statement attached"); lList.Add(lInstance);
			lInstance = new Mst_Partic(34, 1, "Ashok Leyland"); lList.Add(lInstance);
			lInstance = new Mst_Partic(35, 1, "Asian Paints"); lList.Add(lInstance);
			lInstance = new Mst_Partic(36, 1, "BAJAJ AUTO FINANCE LTD"); lList.Add(lInstance);

			lInstance = new Mst_Partic(38, 1, "Bank Charges"); lList.Add(lInstance);
			lInstance = new Mst_Partic(39, 1, "Bank FD"); lList.Add(lInstance);
			lInstance = new Mst_Partic(40, 1, "Bank FDR Interest"); lList.Add(lInstance);
			lInstance = new Mst_Partic(41, 1, "Bank Interest"); lList.Add(lInstance);
			lInstance = new Mst_Partic(42, 1, "Bank Interest Pension A/c."); lList.Add(lInstance);
			// The first category-8 entry. FilterToArray(8) over a list holding the seed data would
			// start with Bank of Baroda (SB A/C), then Bank Of India and Bank of Maharashtra.
			lInstance = new Mst_Partic(44, 8, "Bank of Baroda (SB A/C)"); lList.Add(lInstance);
			lInstance = new Mst_Partic(45, 8, "Bank Of India"); lList.Add(lInstance);
			lInstance = new Mst_Partic(47, 8, "Bank of Maharashtra"); lList.Add(lInstance);

			lInstance = new Mst_Partic(48, 1, "BASF"); lList.Add(lInstance);
			lInstance = new Mst_Partic(49, 1, "Bharti Ashram"); lList.Add(lInstance);
			lInstance = new Mst_Partic(50, 1, "BMC Bank Interest (SB & FD)"); lList.Add(lInstance);
			lInstance = new Mst_Partic(51, 1, "Bonus"); lList.Add(lInstance);
			lInstance = new Mst_Partic(52, 1, "Brokerage"); lList.Add(lInstance);
			// The bare bank name is category 8, while Canara Bank FDR and Canara Bank SB just
			// below stay in category 1.
			lInstance = new Mst_Partic(53, 8, "Canara Bank"); lList.Add(lInstance);
			lInstance = new Mst_Partic(54, 1, "Canara Bank FDR"); lList.Add(lInstance);
			lInstance = new Mst_Partic(55, 1, "Canara Bank SB"); lList.Add(lInstance);
			lInstance = new Mst_Partic(56, 1, "Castrol India Ltd."); lList.Add(lInstance);
			lInstance = new Mst_Partic(57, 1, "Central Bank of India FDR"); lList.Add(lInstance);
			
			lInstance = new Mst_Partic(58, 8, "Central Bank of India"); lList.Add(lInstance);
			lInstance = new Mst_Partic(59, 1, "Central Bank SB"); lList.Add(lInstance);
			lInstance = new Mst_Partic(60, 1, "Century Enka"); lList.Add(lInstance);
			lInstance = new Mst_Partic(61, 1, "Chemi Organic"); lList.Add(lInstance);
			lInstance = new Mst_Partic(62, 1, "Citi Bank (SB A/C)"); lList.Add(lInstance);
			lInstance = new Mst_Partic(63, 1, "Citi Bank N.A. (SB A/C)"); lList.Add(lInstance);
			lInstance = new Mst_Partic(64, 1, "CITIZEN CREDIT A/C 128"); lList.Add(lInstance);
			lInstance = new Mst_Partic(65, 1, "City Bank (SB A/C)"); lList.Add(lInstance);
			lInstance = new Mst_Partic(66, 1, "City Co-Op Bank"); lList.Add(lInstance);
			lInstance = new Mst_Partic(67, 1, "Claudine Welfare Society"); lList.Add(lInstance);

			lInstance = new Mst_Partic(68, 1, "Colgate"); lList.Add(lInstance);
			lInstance = new Mst_Partic(69, 1, "Commission"); lList.Add(lInstance);
			lInstance = new Mst_Partic(70, 1, "Commission Income"); lList.Add(lInstance);
			lInstance = new Mst_Partic(71, 1, "Commission Income from LIC"); lList.Add(lInstance);
			lInstance = new Mst_Partic(72, 1, "Commission Income from UTI/MF/PO"); lList.Add(lInstance);
			lInstance = new Mst_Partic(73, 1, "Commission received"); lList.Add(lInstance);
			lInstance = new Mst_Partic(74, 1, "Compensation"); lList.Add(lInstance);
			lInstance = new Mst_Partic(75, 1, "Contr. in Unit-Linked Insurance Plan 71-UTI"); lList.Add(lInstance);
			lInstance = new Mst_Partic(76, 1, "Contribution to certain Pension Funds (23AAB)"); lList.Add(lInstance);
			lInstance = new Mst_Partic(77, 1, "Contribution to Recognised Provident Fund"); lList.Add(lInstance);
			lInstance = new Mst_Partic(78, 1, "Conveyance"); lList.Add(lInstance);

			lInstance = new Mst_Partic(79, 1, "CONVEYANCE ALLOWANCES"); lList.Add(lInstance);
			lInstance = new Mst_Partic(80, 1, "Corporation Bank"); lList.Add(lInstance);
			lInstance = new Mst_Partic(81, 1, "Cosmos Co-op Bank Ltd."); lList.Add(lInstance);
			lInstance = new Mst_Partic(82, 1, "Debenture Interest"); lList.Add(lInstance);
			lInstance = new Mst_Partic(85, 1, "Deepak Fertilizers"); lList.Add(lInstance);
			lInstance = new Mst_Partic(86, 1, "Demat & Accounting Charges."); lList.Add(lInstance);
			lInstance = new Mst_Partic(87, 1, "Demat Charges"); lList.Add(lInstance);
			lInstance = new Mst_Partic(88, 1, "DENA BANK"); lList.Add(lInstance);
			lInstance = new Mst_Partic(89, 1, "Dena Bank SB A/C"); lList.Add(lInstance);

			lInstance = new Mst_Partic(90, 1, "Deprecation"); lList.Add(lInstance);
			lInstance = new Mst_Partic(91, 1, "Directors Sitting Fees"); lList.Add(lInstance);
			lInstance = new Mst_Partic(92, 1, "DIVIDEND from Indian Company"); lList.Add(lInstance);
			lInstance = new Mst_Partic(93, 1, "Dividend Income"); lList.Add(lInstance);
			lInstance = new Mst_Partic(94, 1, "DIVIDEND-NORTH CANARA"); lList.Add(lInstance);
			lInstance = new Mst_Partic(95, 1, "Donatioan U/S 35 AC"); lList.Add(lInstance);
			lInstance = new Mst_Partic(96, 1, "E.P.F."); lList.Add(lInstance);
			lInstance = new Mst_Partic(97, 1, "English India Clays Ltd"); lList.Add(lInstance);
			lInstance = new Mst_Partic(98, 1, "Eureka Forbes Pvt. Ltd."); lList.Add(lInstance);
			lInstance = new Mst_Partic(99, 1, "Everest Industries"); lList.Add(lInstance);


			lInstance = new Mst_Partic(100, 1, "Everready"); lList.Add(lInstance);
			lInstance = new Mst_Partic(101, 1, "Exempt u/s 10(2A)"); lList.Add(lInstance);
			lInstance = new Mst_Partic(102, 1, "EXPENSES INCURRED"); lList.Add(lInstance);
			lInstance = new Mst_Partic(103, 1, "F.T. India Monthly Income Plan"); lList.Add(lInstance);
			lInstance = new Mst_Partic(104, 1, "FD Interest"); lList.Add(lInstance);
			lInstance = new Mst_Partic(105, 1, "FDR Interest"); lList.Add(lInstance);
			lInstance = new Mst_Partic(106, 1, "Franklin India Blue Chip Fund"); lList.Add(lInstance);
			lInstance = new Mst_Partic(107, 1, "Franklin Templeton"); lList.Add(lInstance);
			lInstance = new Mst_Partic(108, 1, "Fund Dividend"); lList.Add(lInstance);
			lInstance = new Mst_Partic(110, 1, "G.E. Shipping"); lList.Add(lInstance);
			
			lInstance = new Mst_Partic(111, 1, "Gail (I) Ltd."); lList.Add(lInstance);
			lInstance = new Mst_Partic(113, 1, "Gift taxable as Income U/s.56(2)(v)"); lList.Add(lInstance);
			lInstance = new Mst_Partic(114, 1, "Global Cancer Concern India"); lList.Add(lInstance);
			lInstance = new Mst_Partic(115, 1, "Godown Rent received"); lList.Add(lInstance);
			lInstance = new Mst_Partic(116, 1, "Godrej Indusries Ltd."); lList.Add(lInstance);
			lInstance = new Mst_Partic(117, 1, "Godrej Soaps Ltd"); lList.Add(lInstance);
			lInstance = new Mst_Partic(118, 1, "GOLD"); lList.Add(lInstance);
			lInstance = new Mst_Partic(119, 1, "Goodwill Recd.on retirement-Metal Master"); lList.Add(lInstance);
			lInstance = new Mst_Partic(120, 1, "Gov. 6.5% Saving Bonds-Taxfree Bonds"); lList.Add(lInstance);
			lInstance = new Mst_Partic(121, 1, "Grasim Industries Ltd."); lList.Add(lInstance);

			lInstance = new Mst_Partic(122, 1, "Gratuity paid U/s 43B"); lList.Add(lInstance);
			lInstance = new Mst_Partic(123, 1, "GRATUITY U/S 10 (10)"); lList.Add(lInstance);
			lInstance = new Mst_Partic(124, 1, "Greaves Morgnite"); lList.Add(lInstance);
			lInstance = new Mst_Partic(125, 1, "Gri Dyn Bond Fund"); lList.Add(lInstance);
			lInstance = new Mst_Partic(126, 1, "Grind in Fund"); lList.Add(lInstance);
			lInstance = new Mst_Partic(129, 1, "Grindlays Super Saver"); lList.Add(lInstance);
			lInstance = new Mst_Partic(130, 1, "Gruh Finance Ltd. (FD) Int. Acccured"); lList.Add(lInstance);
			lInstance = new Mst_Partic(131, 1, "Gujarat Ind. Power Bond Int."); lList.Add(lInstance);
			lInstance = new Mst_Partic(132, 8, "HDFC Bank Ltd."); lList.Add(lInstance);
			lInstance = new Mst_Partic(133, 1, "HDFC Bonds"); lList.Add(lInstance);

			lInstance = new Mst_Partic(134, 1, "HDFC Income Fund"); lList.Add(lInstance);
			lInstance = new Mst_Partic(135, 1, "HDFC Mutual Funds"); lList.Add(lInstance);
			lInstance = new Mst_Partic(136, 1, "Hindustan Lever Ltd."); lList.Add(lInstance);

			lInstance = new Mst_Partic(138, 1, "HSBC Bank FD"); lList.Add(lInstance);
			lInstance = new Mst_Partic(139, 1, "Hudco BOnds"); lList.Add(lInstance);
			lInstance = new Mst_Partic(140, 1, "IBBI Regular Income Bonds"); lList.Add(lInstance);
			lInstance = new Mst_Partic(141, 1, "ICICI Bonds"); lList.Add(lInstance);
			lInstance = new Mst_Partic(142, 1, "ICICI"); lList.Add(lInstance);
			lInstance = new Mst_Partic(143, 1, "ICICI (REDEEMED)"); lList.Add(lInstance);
			lInstance = new Mst_Partic(144, 1, "ICICI (REGULAR INC)"); lList.Add(lInstance);
			lInstance = new Mst_Partic(145, 1, "ICICI (TAX SAVING)"); lList.Add(lInstance);
			lInstance = new Mst_Partic(146, 1, "ICICI Bank FD"); lList.Add(lInstance);
			lInstance = new Mst_Partic(147, 1, "ICICI Bank RD"); lList.Add(lInstance);
			
			lInstance = new Mst_Partic(148, 1, "ICICI Bank Saving Int."); lList.Add(lInstance);
			lInstance = new Mst_Partic(149, 1, "ICICI Bank Term Deposit Int."); lList.Add(lInstance);

			lInstance = new Mst_Partic(151, 1, "ICICI Bond Int."); lList.Add(lInstance);
			lInstance = new Mst_Partic(153, 1, "ICICI Prudential"); lList.Add(lInstance);
			lInstance = new Mst_Partic(154, 1, "ICICI Safety Bonds-98"); lList.Add(lInstance);
			lInstance = new Mst_Partic(155, 1, "ICICI Tax Saving Bonds"); lList.Add(lInstance);

			lInstance = new Mst_Partic(158, 1, "IDBI Bank Taxfree Interest"); lList.Add(lInstance);
			lInstance = new Mst_Partic(159, 1, "IDBI Bond"); lList.Add(lInstance);

			lInstance = new Mst_Partic(162, 1, "IDBI Bonds Interest"); lList.Add(lInstance);
			lInstance = new Mst_Partic(163, 1, "IDBI Flexibonds"); lList.Add(lInstance);
			lInstance = new Mst_Partic(164, 1, "IDBI Infrastructure Bonds"); lList.Add(lInstance);
			lInstance = new Mst_Partic(165, 1, "IDBI INTEREST"); lList.Add(lInstance);
			lInstance = new Mst_Partic(166, 8, "IDBI Ltd."); lList.Add(lInstance);
			lInstance = new Mst_Partic(167, 1, "IDBI REDEEMED"); lList.Add(lInstance);
			lInstance = new Mst_Partic(168, 1, "INCOME FROM IDBI MF"); lList.Add(lInstance);
			lInstance = new Mst_Partic(169, 1, "Income from Mutual Funds"); lList.Add(lInstance);
			lInstance = new Mst_Partic(170, 1, "Income from Mutual Funds - 10(35)"); lList.Add(lInstance);

			lInstance = new Mst_Partic(171, 1, "Income from Post Office MIS"); lList.Add(lInstance);
			lInstance = new Mst_Partic(173, 1, "Income from PPF Interest"); lList.Add(lInstance);
			lInstance = new Mst_Partic(174, 1, "Income from Royalty on Patents"); lList.Add(lInstance);
			lInstance = new Mst_Partic(175, 1, "Income of units from UTI - 10(35)"); lList.Add(lInstance);
			lInstance = new Mst_Partic(176, 1, "India Cement"); lList.Add(lInstance);
			lInstance = new Mst_Partic(177, 1, "Indian Bank SB"); lList.Add(lInstance);
			lInstance = new Mst_Partic(178, 1, "Indian Overseas Bank"); lList.Add(lInstance);
			lInstance = new Mst_Partic(179, 1, "Infrastructure Bond Int."); lList.Add(lInstance);
			lInstance = new Mst_Partic(180, 1, "Int. on Security of Central/State Govt."); lList.Add(lInstance);
			lInstance = new Mst_Partic(181, 1, "Int. on Taxfree Bonds"); lList.Add(lInstance);

			lInstance = new Mst_Partic(182, 1, "Interest Accrued on N.S.C."); lList.Add(lInstance);
			lInstance = new Mst_Partic(183, 1, "Interest from Finance Company for Housing"); lList.Add(lInstance);
			lInstance = new Mst_Partic(184, 1, "Interest from Herdillia Unimer"); lList.Add(lInstance);

			lInstance = new Mst_Partic(187, 1, "INTEREST ON APPLICATION MONEY"); lList.Add(lInstance);
			lInstance = new Mst_Partic(188, 1, "INTEREST ON BONDS"); lList.Add(lInstance);
			lInstance = new Mst_Partic(189, 1, "INTEREST ON CAPITAL GAIN BONDS"); lList.Add(lInstance);
			lInstance = new Mst_Partic(190, 1, "Interest On Citibank FDR"); lList.Add(lInstance);
			lInstance = new Mst_Partic(191, 1, "INTEREST ON FD WITH BK (MATURED)"); lList.Add(lInstance);
			lInstance = new Mst_Partic(192, 1, "INTEREST ON FD WITH BK (RECEIVED)"); lList.Add(lInstance);
			lInstance = new Mst_Partic(193, 1, "Interest on FD with Companies"); lList.Add(lInstance);
			lInstance = new Mst_Partic(194, 1, "INTEREST ON FDs WITH APPL"); lList.Add(lInstance);
			lInstance = new Mst_Partic(195, 1, "INTEREST ON FDs WITH BANK (MATURED)(ANNE"); lList.Add(lInstance);
			lInstance = new Mst_Partic(196, 1, "INTEREST ON FDS WITH BK (accrued)"); lList.Add(lInstance);
			
			lInstance = new Mst_Partic(197, 1, "INTEREST ON FDS WITH BK (MATURED)"); lList.Add(lInstance);
			lInstance = new Mst_Partic(198, 1, "Interest on Fixed Deposit"); lList.Add(lInstance);
			lInstance = new Mst_Partic(199, 1, "Interest on I.T.Refund"); lList.Add(lInstance);
			lInstance = new Mst_Partic(200, 1, "Interest on Infrastructure Bonds"); lList.Add(lInstance);
			lInstance = new Mst_Partic(201, 1, "Interest on Loan"); lList.Add(lInstance);
			lInstance = new Mst_Partic(202, 1, "INTEREST ON P. O. MIS"); lList.Add(lInstance);
			lInstance = new Mst_Partic(203, 1, "INTEREST ON POST OFFICE"); lList.Add(lInstance);
			lInstance = new Mst_Partic(204, 1, "INTEREST ON PUBLIC PROVIDEND FUND"); lList.Add(lInstance);
			lInstance = new Mst_Partic(205, 1, "INTEREST ON RBI BONDS"); lList.Add(lInstance);
			lInstance = new Mst_Partic(206, 1, "Interest on Security of Central/State Go"); lList.Add(lInstance);

			lInstance = new Mst_Partic(207, 1, "Interest on UTI Redemption"); lList.Add(lInstance);
			lInstance = new Mst_Partic(208, 1, "INVESTMENT IN IDBI BOND"); lList.Add(lInstance);
			lInstance = new Mst_Partic(209, 1, "IRFC Bond Int."); lList.Add(lInstance);
			lInstance = new Mst_Partic(210, 1, "Ispat Industries"); lList.Add(lInstance);
			lInstance = new Mst_Partic(211, 1, "Issue for opertg. New Infrastructure Facility"); lList.Add(lInstance);
			lInstance = new Mst_Partic(212, 8, "JANAKALYAN BANK A/C"); lList.Add(lInstance);
			lInstance = new Mst_Partic(213, 8, "JANASEVA SAHAKARI BANK"); lList.Add(lInstance);
			lInstance = new Mst_Partic(214, 1, "JBF Industires"); lList.Add(lInstance);
			lInstance = new Mst_Partic(215, 1, "Jeevan Akshya Policy interest"); lList.Add(lInstance);
			lInstance = new Mst_Partic(216, 8, "Kapole Co-op. Bank"); lList.Add(lInstance);
			
			lInstance = new Mst_Partic(217, 1, "Kerbs Biochemicals"); lList.Add(lInstance);
			lInstance = new Mst_Partic(218, 1, "KonKan Railway Bond Int."); lList.Add(lInstance);
			lInstance = new Mst_Partic(219, 1, "Kotak FMP (7) Growth"); lList.Add(lInstance);
			lInstance = new Mst_Partic(220, 1, "Legal & Professional Fees"); lList.Add(lInstance);
			lInstance = new Mst_Partic(221, 1, "LIC Annuity"); lList.Add(lInstance);
			lInstance = new Mst_Partic(222, 1, "LIC Annuity Jeevan Akshay Policy"); lList.Add(lInstance);
			lInstance = new Mst_Partic(223, 1, "LIC Jeevandhara"); lList.Add(lInstance);
			lInstance = new Mst_Partic(224, 1, "LIC M. F. (Bonds)"); lList.Add(lInstance);
			lInstance = new Mst_Partic(225, 1, "LIC Maturity"); lList.Add(lInstance);
			lInstance = new Mst_Partic(226, 1, "LIC Mutual Fund (Bonds)"); lList.Add(lInstance);

			lInstance = new Mst_Partic(227, 1, "LIC pension"); lList.Add(lInstance);
			lInstance = new Mst_Partic(228, 1, "Miscellaneous Expenses"); lList.Add(lInstance);
			lInstance = new Mst_Partic(229, 1, "Mahindra Ugine Steel Co"); lList.Add(lInstance);
			lInstance = new Mst_Partic(230, 1, "MRPL"); lList.Add(lInstance);
			lInstance = new Mst_Partic(231, 1, "Mutual Funds"); lList.Add(lInstance);
			lInstance = new Mst_Partic(232, 1, "Mutual Funds Dividend"); lList.Add(lInstance);
			lInstance = new Mst_Partic(233, 1, "Mutual Funds Reinvest. Dividend"); lList.Add(lInstance);
			lInstance = new Mst_Partic(234, 1, "N. T. P. C."); lList.Add(lInstance);
			lInstance = new Mst_Partic(235, 1, "Nabard Bonds Interest"); lList.Add(lInstance);
			lInstance = new Mst_Partic(236, 1, "National Highway Authority Bond"); lList.Add(lInstance);
			
			lInstance = new Mst_Partic(237, 1, "National Highway Bonds"); lList.Add(lInstance);
			lInstance = new Mst_Partic(238, 1, "National Thermal Power Corpn. Ltd."); lList.Add(lInstance);
			lInstance = new Mst_Partic(239, 1, "NIPC"); lList.Add(lInstance);
			lInstance = new Mst_Partic(240, 1, "On Sale of Building"); lList.Add(lInstance);
			lInstance = new Mst_Partic(241, 1, "On Security of Centra/State Govt."); lList.Add(lInstance);
			lInstance = new Mst_Partic(242, 1, "P.P.F. Interest"); lList.Add(lInstance);
			lInstance = new Mst_Partic(243, 1, "Sample Family Trust"); lList.Add(lInstance);
			lInstance = new Mst_Partic(244, 1, "Patani Computer"); lList.Add(lInstance);
			lInstance = new Mst_Partic(245, 1, "Pfizer Ltd. (Parke Davis )"); lList.Add(lInstance);
			lInstance = new Mst_Partic(246, 1, "PM's relief Fund for Tsunami"); lList.Add(lInstance);

			lInstance = new Mst_Partic(247, 1, "Post Office Interest (MIS)"); lList.Add(lInstance);
			lInstance = new Mst_Partic(248, 1, "Post Office MIS"); lList.Add(lInstance);
			lInstance = new Mst_Partic(249, 1, "Post Office RD"); lList.Add(lInstance);
			lInstance = new Mst_Partic(250, 1, "PPf & Tax Free Bond Int."); lList.Add(lInstance);
			lInstance = new Mst_Partic(251, 1, "Prime Securities"); lList.Add(lInstance);
			lInstance = new Mst_Partic(252, 1, "Profession charges"); lList.Add(lInstance);
			lInstance = new Mst_Partic(253, 1, "Profession Fees"); lList.Add(lInstance);
			lInstance = new Mst_Partic(254, 1, "Profession Tax"); lList.Add(lInstance);
			lInstance = new Mst_Partic(255, 1, "Professional Charges"); lList.Add(lInstance);
			lInstance = new Mst_Partic(256, 1, "Profit from Share Grading"); lList.Add(lInstance);
			
			lInstance = new Mst_Partic(257, 1, "Profit on Sale of Flat"); lList.Add(lInstance);
			lInstance = new Mst_Partic(258, 1, "Profit on Sale of Shares"); lList.Add(lInstance);
			lInstance = new Mst_Partic(259, 8, "Punjab Mah. Co-op. Bank"); lList.Add(lInstance);

			lInstance = new Mst_Partic(262, 1, "RBI 6.5% Taxfree Bond"); lList.Add(lInstance);
			lInstance = new Mst_Partic(263, 1, "RBI Bond Interest."); lList.Add(lInstance);
			lInstance = new Mst_Partic(264, 1, "RBI Releif Bonds Interest"); lList.Add(lInstance);
			lInstance = new Mst_Partic(265, 1, "RBI Relief Bond Interest."); lList.Add(lInstance);
			lInstance = new Mst_Partic(266, 1, "RBI Tax Free Bond"); lList.Add(lInstance);
			lInstance = new Mst_Partic(267, 1, "Reliance Industries Ltd."); lList.Add(lInstance);
			lInstance = new Mst_Partic(268, 1, "Reliance Vision  Fund - DRP"); lList.Add(lInstance);
			lInstance = new Mst_Partic(269, 1, "Relief Bonds"); lList.Add(lInstance);
			lInstance = new Mst_Partic(270, 1, "Relief Bonds (As Per List)"); lList.Add(lInstance);
			lInstance = new Mst_Partic(271, 1, "Rent Received"); lList.Add(lInstance);
			
			lInstance = new Mst_Partic(272, 1, "Rotary Club Of Mumbai"); lList.Add(lInstance);
			lInstance = new Mst_Partic(273, 1, "SAVING BANK INTEREST"); lList.Add(lInstance);
			lInstance = new Mst_Partic(274, 1, "SaVING BANK INTEREST & F. D. Int."); lList.Add(lInstance);
			lInstance = new Mst_Partic(275, 1, "Savings A/c"); lList.Add(lInstance);
			lInstance = new Mst_Partic(276, 1, "SBI Magnum"); lList.Add(lInstance);
			lInstance = new Mst_Partic(277, 1, "Stamp Duty"); lList.Add(lInstance);
			lInstance = new Mst_Partic(278, 8, "State Bank of India"); lList.Add(lInstance);
			lInstance = new Mst_Partic(279, 1, "State Bank of India (SB)"); lList.Add(lInstance);
			lInstance = new Mst_Partic(280, 1, "State Bank of India FDR"); lList.Add(lInstance);
			
			lInstance = new Mst_Partic(281, 1, "Tata Tea"); lList.Add(lInstance);
			lInstance = new Mst_Partic(282, 1, "TCS Limited"); lList.Add(lInstance);
			lInstance = new Mst_Partic(283, 1, "TVS Motors Ltd."); lList.Add(lInstance);
			lInstance = new Mst_Partic(284, 8, "U.T.I. Bank"); lList.Add(lInstance);
			lInstance = new Mst_Partic(285, 8, "Union Bank of India"); lList.Add(lInstance);
			
			lInstance = new Mst_Partic(286, 1, "Union Bank of India FDR"); lList.Add(lInstance);
			lInstance = new Mst_Partic(287, 1, "Union Bank SB"); lList.Add(lInstance);
			lInstance = new Mst_Partic(288, 8, "UTI BANK"); lList.Add(lInstance);
			lInstance = new Mst_Partic(289, 1, "UTI Income"); lList.Add(lInstance);
			lInstance = new Mst_Partic(290, 1, "UTI Mastergain 92"); lList.Add(lInstance);
			
			lInstance = new Mst_Partic(291, 1, "Vallabh Steels Ltd"); lList.Add(lInstance);
			lInstance = new Mst_Partic(292, 1, "Vardhman Dyestuff Pvt. Ltd."); lList.Add(lInstance);
			lInstance = new Mst_Partic(293, 1, "Vardhman Impex Pvt. Ltd."); lList.Add(lInstance);
			
			
			// Assigned only after every entry is added, so the field moves from the empty array to
			// the full seed array in a single assignment.
			sMstInitialData = lList.ToArray();
		}

		/// <summary>
		/// Marked with InitialData. The property returns the shared array itself rather than a
		/// copy, so replacing an element or changing an entry through it changes what every later
		/// reader sees.
		/// </summary>
		[InitialData]
		public static Mst_Partic[] InitialMstData {
			get { return sMstInitialData; }
		}

		/// <summary>
		/// Maps entries to their descriptions index for index; for example, entries for Bank FD and
		/// Bank Interest give the two strings in that order. An empty input yields an empty array,
		/// while a null array or a null element throws NullReferenceException.
		/// </summary>
		public static string[] GetStringArray(Mst_Partic[] lItems) { 
			string[]		lRetVal = new string[lItems.Length];
			// The loop bound uses the result length, which was set equal to lItems.Length.
			for(int lCtr = 0; lCtr < lRetVal.Length; lCtr++)
				lRetVal[lCtr] = lItems[lCtr].Partic_Desc;
			return lRetVal;
		}

		/// <summary>
		/// Reports whether any entry in pList has a description exactly equal to pItem, by scanning
		/// the copied descriptions in order until the first match. The comparison is ordinal and
		/// case-sensitive, so "bank fd" does not match "Bank FD". A null pItem or an empty list
		/// gives false.
		/// </summary>
		public static bool ParticListHasItem(List<Mst_Partic> pList, string pItem) {
			// The descriptions are copied into a new array before the scan. A null pList throws at
			// ToArray, and a null description in the list throws at Equals.
			string[] lStrings = GetStringArray( pList.ToArray() );
			// Stays false unless a match is found; the break stops at the first match, since
			// further duplicates cannot change the answer.
			bool TickWasInFalseList = false;
			for(int c=0; c<lStrings.Length; c++)
				if(lStrings[c].Equals(pItem)) {
					TickWasInFalseList = true;
					break;
				}
			return TickWasInFalseList;
		}

	}

	/// <summary>
	/// A list of particulars that adds selection by category. It keeps all List&lt;Mst_Partic&gt;
	/// behavior, so entries stay in insertion order.
	/// </summary>
	public class MstParticList : List<Mst_Partic>{
		/// <summary>
		/// Returns a new array of the entries whose Modul_Categ equals pCategory, in list order,
		/// leaving the list itself unchanged. A category with no entries gives an empty array. The
		/// array holds the same entry objects as the list, so changing one through the array also
		/// changes the list's entry.
		/// </summary>
		public Mst_Partic[] FilterToArray(int pCategory) {
			List<Mst_Partic>		lList = new List<Mst_Partic>();
			// Enumerating with foreach throws InvalidOperationException if the list is changed
			// during the loop.
			foreach(Mst_Partic lItem in this)
				if(lItem.Modul_Categ == pCategory){
					lList.Add(lItem);
				}

			// ToArray sizes the result to the matches; for example, 3 matching entries give an
			// array of length 3.
			return lList.ToArray();
		}
		/// <summary>
		/// Builds a new array with the category's entries first and pNewItems after them. pNewItems
		/// are not checked against pCategory. For example, 3 matching entries and 2 new items give
		/// a length-5 array with the new items at indices 3 and 4. A null pNewItems throws.
		/// </summary>
		public Mst_Partic[] AppendToArray(Mst_Partic[] pNewItems, int pCategory) {
			Mst_Partic[]		lArray = FilterToArray(pCategory);

			Mst_Partic[]		lRetVal = new Mst_Partic[lArray.Length + pNewItems.Length];
			// Places the filtered entries at the start; the second copy begins at offset
			// lArray.Length, so the two ranges never overlap.
			Array.Copy(lArray, lRetVal, lArray.Length);
			// Copies pNewItems from their index 0 onward. An empty pNewItems leaves a result equal
			// to the plain filter result.
			Array.Copy(pNewItems, 0, lRetVal, lArray.Length, pNewItems.Length);

			return lRetVal;
		}
	}
}
