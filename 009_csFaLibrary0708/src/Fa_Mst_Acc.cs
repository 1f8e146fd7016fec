/*
 * Holds one account row of an accounting master table and a fixed set of starter rows. Each
 * instance keeps seven values in private fields, exposed through read/write properties whose
 * attributes declare the MySQL column, the data length, the null value and the WinForms control
 * for each one. A static constructor builds the starter rows once through the seven-argument
 * constructor and stores them in one shared array, which the InitialMstData property returns. Each
 * row points to its group through Fa_Grp_Id and may point to a Parameter row through P_Fix_Cd;
 * both properties are declared as references to other tables.
 */
using System;
using System.Collections.Generic;
using System.Data.Common;
using System.Windows.Forms;
using abstraction.tattva;
using abstraction.tattva.winforms;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;
using cyraVel.Library0708;

namespace cs_Fa.Library0708
{
	/// <summary>
	/// Serializable covers every instance field, including mAcc_Order, which is declared apart from
	/// the other fields. The MysqlTable attribute ties the table mapping to cs0708.
	/// </summary>
	[Serializable]	
	[MysqlTable(typeof(cs0708))]
	public class Fa_Mst_Acc 
	{
		/// <summary>
		/// The empty array is only a starting value. The static constructor runs after this
		/// initializer and replaces it with the full seed list.
		/// </summary>
		private static Fa_Mst_Acc[] sMstInitialData = new Fa_Mst_Acc[0];
		/// <summary>
		/// This field has no initializer, unlike the fields declared below. A row made with the
		/// parameterless constructor therefore has order 0, while its other fields keep their
		/// declared defaults.
		/// </summary>
		private int mAcc_Order;

		/// <summary>
		/// Returns the same array instance on every call, not a copy. A change to one of its
		/// elements or slots is seen by every later caller.
		/// </summary>
		[InitialData]
		public static Fa_Mst_Acc[] InitialMstData {
			get {
				return sMstInitialData;
			}
		}
		/// <summary>
		/// Builds the seed rows into a list and turns it into an array only at the end. The rows
		/// come in contiguous runs by group id, which rises from 1 to 48. Across the whole list
		/// both the account code and the order value rise strictly, so no two seed rows share a
		/// code. A new row keeps both sequences ordered if it takes a code and an order from the
		/// gaps, such as codes 17 to 29.
		/// </summary>
		static Fa_Mst_Acc()
		{
			List<Fa_Mst_Acc> aList = new List<Fa_Mst_Acc>();
			// aRow is reused for every row, but each assignment creates a new object. The list
			// therefore holds distinct instances, not one object added many times.
			Fa_Mst_Acc aRow = null;
            // The arguments follow the constructor's order: code, group, order, name, parameter
            // code, tot, type. This row gets Acc_Code 1, Fa_Grp_Id 1, Acc_Order 1, a null
            // P_Fix_Cd, Acc_Tot 1 and Acc_Type 1. Acc_Tot comes before Acc_Type here, which is the
            // reverse of the order in which the properties are declared.
            aRow = new Fa_Mst_Acc(1, 1, 1, "Capital A/c", null, 1, 1);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(2, 1, 2, "Capital Adjustments (Dr & Cr)", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(10, 3, 57, "Capital Reserve", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(11, 3, 58, "Debenture Redumption Reserve", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(12, 3, 59, "Export Profit Reserve", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(13, 3, 60, "General Reserve", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(14, 3, 61, "Investment Allowance Reserves", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(16, 3, 63, "Revaluation Reserve", null, 1, 10);
			aList.Add(aRow);
			// Acc_Type varies across the seed rows, here 4, while every seed row passes 1 for
			// Acc_Tot.
			aRow = new Fa_Mst_Acc(30, 16, 66, "Education Cess Payable", null, 1, 4);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(31, 16, 67, "ESIC Payable", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(32, 16, 68, "PF Payable", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(33, 16, 69, "Profession Tax Payable", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(34, 16, 70, "Sales Tax Payable", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(35, 16, 71, "Service Tax Payable", null, 1, 5);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(36, 16, 72, "TDS Payable", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(50, 20, 74, "Land", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(51, 20, 76, "Factory Building", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(52, 20, 77, "Factory Premises", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(53, 20, 78, "Office Premises", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(54, 20, 82, "Plant & Machinery", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(55, 20, 83, "Air Conditioners", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(56, 20, 85, "Electronic Typewiter", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(57, 20, 86, "Electronic Equipment", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(58, 20, 87, "Office Equipments", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(59, 20, 88, "Printer", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(60, 20, 89, "Computer", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(61, 20, 90, "EPBX Telephone System", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(62, 20, 91, "Water Purifier", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(63, 20, 92, "Water Cooler", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(64, 20, 93, "Television Set", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(65, 20, 94, "Vaccum Cleaner", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(66, 20, 95, "Fax Machine", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(67, 20, 97, "Xerox Machine", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(68, 20, 98, "Fans", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(69, 20, 99, "Furniture & Fixtures", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(70, 20, 100, "Scooter", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(71, 20, 101, "Motor Car", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(72, 20, 102, "Truck", null, 1, 10);
			aList.Add(aRow);
			// Codes jump between groups, here from 72 to 81, and the order value moves from 102 to
			// 106.
			aRow = new Fa_Mst_Acc(81, 24, 106, "Cash on Hand", null, 1, 2);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(91, 26, 107, "Bank-A", null, 1, 3);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(92, 26, 108, "Bank-B", null, 1, 3);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(100, 28, 110, "Sundry Debtors", null, 1, 6);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(110, 30, 112, "TDS Collected", null, 1, 7);
			aList.Add(aRow);
			// This is the first row that links to a tax-return parameter. When a row carries a
			// P_Fix_Cd, that code must exist in cyraVel.Library0708.Parameter, because the column
			// is declared as a reference to that table.
			aRow = new Fa_Mst_Acc(120, 32, 114, "Advance Tax paid", "082_AdvTax", 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(130, 42, 116, "Opening Stock", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(131, 42, 117, "Purchases", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(132, 42, 118, "Purchase Returns", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(133, 42, 119, "Bombay Sales Tax", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(134, 42, 120, "Central Sales Tax", null, 1, 10);
			aList.Add(aRow);
			// The escaped quote puts a literal double-quote character into the stored name.
			aRow = new Fa_Mst_Acc(135, 42, 121, "Company\"s Contribution to P.F.", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(136, 42, 122, "Carriage Inward", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(137, 42, 123, "Electricity Charges", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(138, 42, 124, "Export Freight", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(139, 42, 125, "Forwarding Charges", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(140, 42, 126, "Freight, Octroi & Carriage", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(150, 42, 127, "Inspection charges", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(151, 42, 128, "Labour Charges", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(152, 42, 129, "Maharashtra Sales Tax", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(153, 42, 130, "Machinery Hire Charges", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(154, 42, 131, "Processing Charges", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(155, 42, 132, "Packing Materials", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(156, 42, 133, "Sundry Purchases", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(157, 42, 134, "Transportation Charges", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(158, 42, 136, "Wages", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(170, 44, 147, "Sales", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(171, 44, 148, "Sales Return", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(172, 44, 149, "Cash Incentives", null, 1, 10);
			aList.Add(aRow);
			// This name matches row 134 in group 42. Discount, Electricity Charges, Transportation
			// Charges and Incentive from UTI also repeat, so a seed row is told apart by its code,
			// not its name.
			aRow = new Fa_Mst_Acc(173, 44, 150, "Central Sales Tax", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(174, 44, 151, "Export Incentives", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(175, 44, 152, "Labour Charges received", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(176, 44, 153, "Licence Premium", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(177, 44, 154, "Refund of M.S.T", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(178, 44, 155, "Closing Stock", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(188, 46, 176, "A.C Service Charges", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(190, 46, 178, "Advertisement Expenses", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(191, 46, 179, "Audit Fees", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(192, 46, 180, "Account Writing Charges", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(193, 46, 181, "Bad Debts", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(195, 46, 182, "Bank Charges", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(196, 46, 183, "Books & Periodicals", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(199, 46, 184, "Brokerage", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(200, 46, 185, "Carriage Outward", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(201, 46, 186, "Charity", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(202, 46, 187, "Company\"s contribution to ESIC", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(203, 46, 188, "Company\"s contribution to F.P.F", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(204, 46, 189, "Company\"s contribution to L.W.F", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(205, 46, 190, "Company\"s contribution to P.F", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(206, 46, 191, "Company\"s contribution to PF & FPF", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(207, 46, 192, "Consulting Charges", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(208, 46, 193, "Contribution to Insurance Fund", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(209, 46, 194, "Conveyance Charges", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(210, 46, 195, "Courier Charges", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(211, 46, 196, "Commission Paid", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(212, 46, 199, "Clearing & Forwarding Charges Paid", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(213, 46, 211, "Delivery Expenses", null, 1, 10);
			aList.Add(aRow);
			// Rows without a parameter code pass null, so their mP_Fix_Cd holds null rather than
			// the "" that the field starts with.
			aRow = new Fa_Mst_Acc(214, 46, 212, "Depreciation", "0301_Dprctn", 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(215, 46, 213, "Discount", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(216, 46, 214, "Diwali Gift Expenses", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(217, 46, 215, "Donation", "0303_Donatn", 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(218, 46, 216, "Drawings", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(219, 46, 217, "Electricity Charges", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(220, 46, 219, "Fax Charges", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(230, 46, 220, "Furniture Repairing", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(231, 46, 222, "Firm Tax paid", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(234, 46, 224, "Gifts given", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(236, 46, 225, "Godown Rent", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(238, 46, 226, "Gratuity", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(239, 46, 227, "Hotel Expenses", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(240, 46, 228, "Insurance Charges", null, 1, 10);
			aList.Add(aRow);
			// Income Tax here and T.D.S at code 313 both map to 0303_Others.
			aRow = new Fa_Mst_Acc(242, 46, 229, "Income Tax", "0303_Others", 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(244, 46, 230, "Interest on Housing Loan", "02S1_IntBC", 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(246, 46, 231, "Interest on UnSecured Loans", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(248, 46, 232, "Interest to Partners", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(250, 46, 233, "Interest Paid", "052IntPd", 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(252, 46, 234, "Internal Audit Fees", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(254, 46, 235, "Legal Fees", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(256, 46, 236, "Legal Expenses", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(258, 46, 237, "Licence Fees", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(260, 46, 238, "LIC Premium", "061_80cLIP", 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(262, 46, 239, "LIC Loan Interest", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(263, 46, 240, "Loans Given", null, 1, 10);
			aList.Add(aRow);
			// This row and code 250 share 052IntPd. One parameter code can back several accounts.
			aRow = new Fa_Mst_Acc(265, 46, 241, "Loan Interest", "052IntPd", 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(266, 46, 242, "Medical Expenses", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(268, 46, 243, "Mediclaim Insurance", "062_80D", 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(269, 46, 244, "Membership Fees & Subscription", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(270, 46, 245, "Motor Car Expenses", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(271, 46, 246, "Motor Car Insurance", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(272, 46, 247, "Maintenance Service charges", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(273, 46, 248, "Machinery Expenses", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(274, 46, 249, "Municipal Charges", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(275, 46, 250, "Miscellaneous Expenses", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(276, 46, 251, "NSS-Deposit", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(277, 46, 252, "Octroi", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(278, 46, 254, "Office Maintenance", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(279, 46, 255, "Provision for Bad and Doubtful debts", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(285, 46, 258, "Petrol/Diesel Expenses", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(286, 46, 259, "Postage & Stamps", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(287, 46, 260, "Profession Tax", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(288, 46, 261, "Professional Charges", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(289, 46, 262, "Property Tax", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(290, 46, 264, "Printing & Stationery", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(291, 46, 265, "Rent", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(292, 46, 266, "Repairs & Maintenance", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(293, 46, 267, "Repairs to Building", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(294, 46, 268, "Repairs to Machinery", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(295, 46, 269, "Service Tax", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(296, 46, 270, "Salary to Partners", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(297, 46, 271, "Sales Commission", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(298, 46, 272, "Sales Discount", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(299, 46, 273, "Sales Promotion Expenses", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(300, 46, 274, "Share Investment", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(301, 46, 275, "Staff Bonus", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(302, 46, 276, "Staff Salary", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(304, 46, 277, "Staff Welfare Expenses", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(306, 46, 278, "Stamp Duty", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(308, 46, 279, "Subscription Charges", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(309, 46, 280, "Sundry Expenses", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(310, 46, 290, "Society Maintenance", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(311, 46, 291, "Salaries, wages & Bonus", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(312, 46, 292, "Software & Computer Expenses", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(313, 46, 294, "T.D.S", "0303_Others", 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(314, 46, 295, "Tea & Coffee Expenses", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(315, 46, 296, "Telephone Charges", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(316, 46, 297, "Telephone Deposit W/off", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(317, 46, 298, "Transportation Charges", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(318, 46, 299, "Travelling Expenses", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(319, 46, 300, "Water Charges", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(320, 46, 304, "Wealth Tax paid", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(321, 46, 305, "Withdrawals", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(322, 46, 306, "Workmen and staff welfare expenses", null, 1, 10);
			aList.Add(aRow);
			// From here to the end every row is in group 48. Most of these rows carry a parameter
			// code; a few, such as Gross Receipts and Loans Received, pass null.
			aRow = new Fa_Mst_Acc(331, 48, 310, "Bank Interest", "051BnkInt", 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(333, 48, 311, "Clearing & Forwarding Charges Received", "051Others", 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(334, 48, 312, "Commission Income", "0301_NetCnsldtd", 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(335, 48, 313, "Commission Income from UTI/MF/PO", "051UtiMF", 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(336, 48, 314, "Debenture Interest", "051DebInt", 1, 10);
			aList.Add(aRow);
			// Discount appears twice: here in group 48 with type 8, and at code 215 in group 46
			// with type 10.
			aRow = new Fa_Mst_Acc(337, 48, 315, "Discount", null, 1, 8);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(338, 48, 316, "Dividend", "Xi02DivIncm", 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(339, 48, 317, "Gifts Received", "051Gift56_2v", 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(340, 48, 318, "Gross Receipts", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(341, 48, 328, "Horse Race Income", "051HRace", 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(343, 48, 329, "IT-Refund", "051Others", 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(345, 48, 330, "Incentive from UTI", "Xi03UtiIncm", 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(346, 48, 331, "Income Tax Refund", "051Others", 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(347, 48, 340, "Income from Family Pension", "051FPnsn", 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(348, 48, 341, "Insurance claim Received", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(349, 48, 342, "Interest", "051Others", 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(351, 48, 354, "Interest on FD with Co.", "051FDInt", 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(352, 48, 355, "Interest from Finance Co.for Hsg.", "051HsgFinInt", 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(353, 48, 356, "Interest on Investment", "051Others", 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(354, 48, 357, "Interest on Infrastructure Bonds", "051InfraB", 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(355, 48, 364, "Interest on Loan", "051LoanInt", 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(356, 48, 365, "Interest on Savings A/c", "051BnkInt", 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(357, 48, 366, "Interest on Securities", "051SecInt", 1, 10);
			aList.Add(aRow);
			// This row repeats code 345 with the same name and the same parameter code. The two
			// rows differ only in code and order.
			aRow = new Fa_Mst_Acc(358, 48, 367, "Incentive from UTI", "Xi03UtiIncm", 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(359, 48, 368, "Incentive from LIC Mutual Fund", "051Others", 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(361, 48, 369, "Loans Received", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(362, 48, 370, "Lottery, C/W, Puzzles etc.", "051Lotry", 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(363, 48, 371, "Long Term Capital Gain", "04LTCG", 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(364, 48, 372, "Long Term Exempt Income u/s 10(38)", "04LTCG_Xmpt", 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(365, 48, 380, "N.S.C. Interest", "051NscEnc", 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(367, 48, 381, "N.S.C. Interest Accrued", "051NscAcc", 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(368, 48, 382, "NSS Interest", "051Others", 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(369, 48, 383, "PPF Interest", "Xi01PPFInt", 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(370, 48, 384, "Professional Fees", "0301_NetCnsldtd", 1, 9);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(371, 48, 386, "Profession Tax Refund", "051Others", 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(381, 48, 387, "Profit from Proprietory Concern", null, 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(382, 48, 388, "Profit from Partnership Firm", "03Spf_10_2A", 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(383, 48, 389, "Remuneration", "0303_40b", 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(384, 48, 390, "Short Term Capital Gain", "04STCG", 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(385, 48, 391, "Salary Received", "01_Salary", 1, 10);
			aList.Add(aRow);
			aRow = new Fa_Mst_Acc(387, 48, 392, "UTI 1964 Income", "Xi03UtiIncm", 1, 10);
			aList.Add(aRow);
			// The runtime finishes the static constructor before any static member is used from
			// outside it. Callers of InitialMstData therefore get this full array, never the empty
			// one from the initializer.
			sMstInitialData = aList.ToArray();
		}
		/// <summary>
		/// These defaults apply to the parameterless constructor. Code and group start at -1, which
		/// matches the null value declared on Acc_Code.
		/// </summary>
		private long mAcc_Code = -1;
		private long mFa_Grp_Id = -1;
		private string mAcc_Name = "";
		/// <summary>
		/// Type 10 and tot 1 are also the values most seed rows pass.
		/// </summary>
		private int mAcc_Type = 10, mAcc_Tot=1;
		private string mP_Fix_Cd = "";
		/// <summary>
		/// Leaves every field at its declared default. A fresh row reads Acc_Code -1, Fa_Grp_Id -1,
		/// Acc_Name "", Acc_Order 0, Acc_Type 10, Acc_Tot 1 and P_Fix_Cd "".
		/// </summary>
		public Fa_Mst_Acc()
		{
		}
		/// <summary>
		/// Copies each argument straight into its field without any check, so null names, negative
		/// codes or unknown group ids pass through unchanged. Field initializers have already run
		/// by this point, and every field is overwritten here.
		/// </summary>
		public Fa_Mst_Acc(long pAcc_Code, long pFa_Grp_Id, int pAcc_Order, string pAcc_Name, string pP_Fix_Cd, int pAcc_Tot, int pAcc_Type) {
			this.mAcc_Code = pAcc_Code;
			this.mFa_Grp_Id = pFa_Grp_Id;
			this.mAcc_Name = pAcc_Name;
            this.mAcc_Order = pAcc_Order;
			this.mAcc_Type = pAcc_Type;
			this.mAcc_Tot = pAcc_Tot;
			this.mP_Fix_Cd = pP_Fix_Cd;
		}

		[MysqlPrimaryKeyColumn(NotNull=true, AutoGenerate=true)]
		[Data(11, NullValue=-1L)]
		[TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)]
		public long Acc_Code { 
			get { 
				return mAcc_Code;
			}
			set { 
				this.mAcc_Code = value;
			}
		}
		
		/// <summary>
		/// This references Fa_Mst_Group with ReferenceRule.NoAction on both rules. The form binding is
		/// also set to Never.
		/// </summary>
		[ComboBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)]
		[MysqlReferenceColumn(typeof(Fa_Mst_Group), ReferenceRule.NoAction, ReferenceRule.NoAction)]
        [Data(20)]
		public long Fa_Grp_Id { 
			// Returns -1 for a row made with the parameterless constructor. Unlike Acc_Code, this
			// column declares no null value in its Data attribute.
			get { 
				return mFa_Grp_Id;
			}
			set { 
				this.mFa_Grp_Id = value;
			}
		}
		
		/// <summary>
		/// Declared non-null with length 50 and "" as its null value. Every seed name is a non-null
		/// literal, and the longest, Clearing &amp; Forwarding Charges Received, has 38 characters.
		/// </summary>
		[TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)]
        [Data(50, NullValue="")]
		[MysqlColumn(NotNull=true)]
		public string Acc_Name { 
			get { 
				return mAcc_Name;
			}
			set { 
				this.mAcc_Name = value;
			}
		}
		
		/// <summary>
		/// This is the only MysqlColumn marked NotNull=false. Its Data attribute gives no null
		/// value, and the field starts at 0.
		/// </summary>
		[MysqlColumn(NotNull=false)]
        [Data(11)]
		[TextBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)]
		public int Acc_Order { 
			get { 
				return mAcc_Order;
			}
			set { 
				this.mAcc_Order = value;
			}
		}
		
        /// <summary>
        /// Seed rows use 10 for most accounts. Each value from 1 to 9 appears on one row or a small
        /// set, such as cash on hand with 2, the two banks with 3 and sundry debtors with 6. The
        /// field default is also 10, while the declared null value is 0.
        /// </summary>
        [Data(2, NullValue=0)]
		[MysqlColumn(NotNull=true)]
		[ComboBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)]
		public int Acc_Type { 
			get { 
				return mAcc_Type;
			}
			set { 
				this.mAcc_Type = value;
			}
		}
		
        /// <summary>
        /// Every seed row passes 1, the same as the field default; 0 is the declared null value.
        /// </summary>
        [Data(1, NullValue=0)]
		[MysqlColumn(NotNull=true)]
		[ComboBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)]
		public int Acc_Tot { 
			get { 
				return mAcc_Tot;
			}
			set { 
				this.mAcc_Tot = value;
			}
		}
		
		/// <summary>
		/// This references Parameter with ReferenceRule.NoAction for the first rule and Cascade for the
		/// second. The Data attribute gives length 20, and "" is its null value.
		/// </summary>
		[ComboBox(DataSourceUpdateMode=DataSourceUpdateMode.Never)]
		[MysqlReferenceColumn(typeof(cyraVel.Library0708.Parameter), ReferenceRule.NoAction, ReferenceRule.Cascade)]
        [Data(20, NullValue="")]
		public string P_Fix_Cd { 
			// Returns null for seed rows built with a null code, and "" for rows from the
			// parameterless constructor. A caller testing for "no parameter" has to handle both
			// values.
			get { 
				return mP_Fix_Cd;
			}
			set { 
				this.mP_Fix_Cd = value;
			}
		}
	}
}
