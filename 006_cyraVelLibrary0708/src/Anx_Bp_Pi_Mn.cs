using System;
using System.Windows.Forms;

using abstraction.tattva;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;
using abstraction.tattva.winforms;

namespace cyraVel.Library0708 {
	/// <summary>
	/// Main row of a presumptive-income schedule: PI_Modu picks the section (1 = 44AD, 2 = 44AE,
	/// 3 = 44AF) and PI_Ctr numbers the items within it. Its additions and deductions are
	/// Anx_Bp_Pi_Othr rows, carried in IndividualAddns and IndividualDedns.
	/// </summary>
	[Serializable]
	[MysqlTable( typeof(cs0708) )]
	public class Anx_Bp_Pi_Mn
	{
		private long mCustId = -1;
		private int mPI_Modu;
		private int mPI_Ctr;
		private Anx_Bp_Pi_Othr[] mIndividualAddns = new Anx_Bp_Pi_Othr[0];
		private Anx_Bp_Pi_Othr[] mIndividualDedns = new Anx_Bp_Pi_Othr[0];

		public Anx_Bp_Pi_Mn () {}

		[MysqlReferenceColumn( typeof( Mst_Cly_Off ), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true )]
		[Data( 20, NullValue = -1L )]
		[TextBox( DataSourceUpdateMode = DataSourceUpdateMode.Never )]
		public long Cust_Id {
			get { return mCustId; }
			set { this.mCustId = value; }
		}
		[MysqlPrimaryKeyColumn( NotNull = true )]
		[Data( 1 )]
		[TextBox( DataSourceUpdateMode = DataSourceUpdateMode.Never )]
		public int PI_Modu {
			get { return mPI_Modu; }
			set { this.mPI_Modu = value; }
		}
		[MysqlPrimaryKeyColumn( NotNull = true )]
		[Data( 2 )]
		[TextBox( DataSourceUpdateMode = DataSourceUpdateMode.Never )]
		public int PI_Ctr {
			get { return mPI_Ctr; }
			set { this.mPI_Ctr = value; }
		}

		public Anx_Bp_Pi_Othr[] IndividualAddns {
			get { return mIndividualAddns; }
			set { mIndividualAddns = value; }
		}

		public Anx_Bp_Pi_Othr[] IndividualDedns {
			get { return mIndividualDedns; }
			set { mIndividualDedns = value; }
		}
	}
}
