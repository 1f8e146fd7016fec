// Stand-in for the previous year's release (cyraVel.Library 1.6.20.0 of 2006-07), which cannot be
// had: the per-client master tables of schema cs0607 that this year's migration constructors copy
// from, with the columns they read.
using System;
using abstraction.tattva;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;

namespace cyraVel.Library
{
	[Serializable]
	[MysqlTable(typeof(cs0607), DatabaseEngine.InnoDB)]
	public class Mst_Cly_Ret
	{
		[Data(20, NullValue = -1L), MysqlReferenceColumn(typeof(Mst_Cly_Off), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true)]
		public long Cust_Id { get; set; } = -1L;

		[Data(-1, NullValue = ""), MysqlColumn(NotNull = false)]
		public DateTime R_DueDt { get; set; } = DateTime.MinValue;

		/// <summary>
		/// Fringe-benefit return due date; this year's table calls it Fbt_A_DueDt.
		/// </summary>
		[Data(-1, NullValue = ""), MysqlColumn(NotNull = false)]
		public DateTime FA_DueDt { get; set; } = DateTime.MinValue;

		[Data(50, NullValue = ""), MysqlColumn(NotNull = false)]
		public string Nature_Bp { get; set; } = "";

		[Data(1, NullValue = 0), MysqlColumn(NotNull = false)]
		public int First_Assmt { get; set; } = 1;
	}

	[Serializable]
	[MysqlTable(typeof(cs0607), DatabaseEngine.InnoDB)]
	public class Mst_Cly_Prsnl
	{
		[Data(20, NullValue = -1L), MysqlReferenceColumn(typeof(Mst_Cly_Off), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true)]
		public long Cust_Id { get; set; } = -1L;

		[Data(140, NullValue = ""), MysqlColumn(NotNull = false)]
		public string Res_Addrs { get; set; } = "";

		[Data(30, NullValue = ""), MysqlColumn(NotNull = false)]
		public string Res_City { get; set; } = "";

		[Data(10, NullValue = ""), MysqlColumn(NotNull = false)]
		public string Res_Pin { get; set; } = "";

		[Data(15, NullValue = ""), MysqlColumn(NotNull = false)]
		public string Mobile { get; set; } = "";

		[Data(75, NullValue = ""), MysqlColumn(NotNull = false)]
		public string Father_Nm { get; set; } = "";
	}

	[Serializable]
	[MysqlTable(typeof(cs0607), DatabaseEngine.InnoDB)]
	public class Mst_Cly_Misc
	{
		[Data(20, NullValue = -1L), MysqlReferenceColumn(typeof(Mst_Cly_Off), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true)]
		public long Cust_Id { get; set; } = -1L;

		/// <summary>
		/// Sales-tax number; this year's Vat_Tin_No.
		/// </summary>
		[Data(20, NullValue = ""), MysqlColumn(NotNull = false)]
		public string Bst_No { get; set; } = "";

		/// <summary>
		/// Central sales-tax number; this year's Cst_Tin_No.
		/// </summary>
		[Data(20, NullValue = ""), MysqlColumn(NotNull = false)]
		public string Cst_No { get; set; } = "";

		/// <summary>
		/// Registrar of firms/companies number; this year's Rof_No.
		/// </summary>
		[Data(20, NullValue = ""), MysqlColumn(NotNull = false)]
		public string Rof_Roc_No { get; set; } = "";

		[Data(20, NullValue = ""), MysqlColumn(NotNull = false)]
		public string Pte_No { get; set; } = "";
	}

	[Serializable]
	[MysqlTable(typeof(cs0607), DatabaseEngine.InnoDB)]
	public class Mst_Cly_Gi
	{
		[Data(20, NullValue = -1L), MysqlPrimaryKeyColumn(NotNull = true)]
		public long Cust_Id { get; set; } = -1L;

		[Data(20, NullValue = ""), MysqlPrimaryKeyColumn(NotNull = true)]
		public string Gi_Code { get; set; } = "";

		[Data(5, NullValue = 0), MysqlPrimaryKeyColumn(NotNull = true)]
		public int Ctr { get; set; }

		[Data(100, NullValue = ""), MysqlColumn(NotNull = false)]
		public string Str1 { get; set; } = "";

		[Data(100, NullValue = ""), MysqlColumn(NotNull = false)]
		public string Str2 { get; set; } = "";

		[Data(15, Decimals = 2, NullValue = 0.0), MysqlColumn(NotNull = false)]
		public double Num1 { get; set; }

		[Data(-1, NullValue = ""), MysqlColumn(NotNull = false)]
		public DateTime Date1 { get; set; } = DateTime.MinValue;
	}

	[Serializable]
	[MysqlTable(typeof(cs0607), DatabaseEngine.InnoDB)]
	public class SrvcTax_Mst
	{
		[Data(20, NullValue = -1L), MysqlReferenceColumn(typeof(Mst_Cly_Off), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true)]
		public long Cust_Id { get; set; } = -1L;

		[Data(3, NullValue = 0), MysqlPrimaryKeyColumn(NotNull = true)]
		public int Premise_Ctr { get; set; }

		[Data(75, NullValue = ""), MysqlColumn(NotNull = false)]
		public string Assee_Name { get; set; } = "";

		[Data(140, NullValue = ""), MysqlColumn(NotNull = false)]
		public string Assee_Addrs { get; set; } = "";

		[Data(20, NullValue = ""), MysqlColumn(NotNull = false)]
		public string STC_No { get; set; } = "";
	}
}
