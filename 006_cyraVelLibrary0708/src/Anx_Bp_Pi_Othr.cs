/*
 * Represents one detail line, a name and an amount, under an Anx_Bp_Pi_Mn record; attributes map
 * it to a MySQL table and bind it to WinForms text boxes. Its primary key has five parts. Cust_Id,
 * PI_Modu and PI_Ctr reference the parent with cascade rules for both referential actions. PI_IE
 * and PI_SCtr tell apart lines under the same parent.
 */
using System;
using System.Windows.Forms;

using abstraction.tattva;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;
using abstraction.tattva.winforms;

namespace cyraVel.Library0708 {
	[Serializable]
	[MysqlTable( typeof(cs0708) )]
	public class Anx_Bp_Pi_Othr
	{
		private long mCustId = -1;
		private int mPI_Modu;
		private int mPI_Ctr;
		private int mPI_IE;
		private int mPI_SCtr;
		private string mO_Name = "";
		private double mO_Amt;

		public Anx_Bp_Pi_Othr () {}

		[MysqlReferenceColumn( typeof( Anx_Bp_Pi_Mn ), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true )]
		[Data( 20 )]
		[TextBox( DataSourceUpdateMode = DataSourceUpdateMode.Never )]
		public long Cust_Id {
			get { return mCustId; }
			set { this.mCustId = value; }
		}
		[MysqlReferenceColumn( typeof( Anx_Bp_Pi_Mn ), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true )]
		[Data( 1 )]
		[TextBox( DataSourceUpdateMode = DataSourceUpdateMode.Never )]
		public int PI_Modu {
			get { return mPI_Modu; }
			set { this.mPI_Modu = value; }
		}
		[MysqlReferenceColumn( typeof( Anx_Bp_Pi_Mn ), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true )]
		[Data( 2 )]
		[TextBox( DataSourceUpdateMode = DataSourceUpdateMode.Never )]
		public int PI_Ctr {
			get { return mPI_Ctr; }
			set { this.mPI_Ctr = value; }
		}

		/// <summary>
		/// Key parts local to this table; together with the three parent columns they must be
		/// unique for each row.
		/// </summary>
		[MysqlPrimaryKeyColumn( NotNull = true )]
		[Data( 1 )]
		[TextBox( DataSourceUpdateMode = DataSourceUpdateMode.Never )]
		public int PI_IE {
			get { return mPI_IE; }
			set { this.mPI_IE = value; }
		}
		[Data( 3 )]
		[MysqlPrimaryKeyColumn( NotNull = true )]
		[TextBox( DataSourceUpdateMode = DataSourceUpdateMode.Never )]
		public int PI_SCtr {
			get { return mPI_SCtr; }
			set { this.mPI_SCtr = value; }
		}

		[Data( 50 ,NullValue="" )]
		[MysqlColumn( NotNull = false )]
		[TextBox( DataSourceUpdateMode = DataSourceUpdateMode.Never )]
		public string O_Name {
			get { return mO_Name; }
			set { this.mO_Name = value; }
		}

		/// <summary>
		/// Stored with two decimals; the Data attribute maps a database null to 0.0.
		/// </summary>
		[Data( 15 ,Decimals=2,NullValue=0.0)]
		[MysqlColumn( NotNull = false )]
		[TextBox( DataSourceUpdateMode = DataSourceUpdateMode.Never )]
		public double O_Amt {
			get { return mO_Amt; }
			set { this.mO_Amt = value; }
		}
	}
}
