/*
 * Holds a set of integer counts for one Cust_Id as a plain serializable record. Its attributes
 * from the abstraction.tattva namespaces declare it as an InnoDB MySQL table tied to cs0708. There
 * is no logic: each property only reads and writes its own backing field. Every count column is
 * nullable, declared with width 2 and NullValue 0, and its text box passes
 * DataSourceUpdateMode.Never.
 */
using System;
using System.Windows.Forms;

using log4net;

using abstraction.reporting;
using abstraction.tattva;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;
using abstraction.tattva.winforms;

using cyraVel.Common0708;

namespace cyraVel.Library0708 {
	[System.Serializable]
	[MysqlTable( typeof( cs0708 ), DatabaseEngine.InnoDB )]
	public class Anx_Doc_Nos {	
		/// <summary>
		/// Starts at -1 to mark a record not yet given a Cust_Id; unlike the counters, the Cust_Id
		/// property declares no NullValue.
		/// </summary>
		private long	mCustId 			= -1;
		/// <summary>
		/// Each counter starts at 0, the same value as the NullValue declared on its property.
		/// </summary>
		private	int	mTds_Crtfct			= 0;
		private	int	mAudit_10B			= 0;
		private	int	mAudit_10BB			= 0;
		private	int	mAudit_44AB			= 0;
		private	int	mForm_10			= 0;
		private	int	mSecn_11			= 0;
		private	int	mForm_10DB			= 0;
		private	int	mIe_Bs				= 0;
		private	int	mOthers				= 0;

		public Anx_Doc_Nos() {
		}

		/// <summary>
		/// The only property marked PrimaryKey, so a single record is keyed by each Cust_Id; it
		/// references Mst_Cly_Off with both reference rules set to Cascade.
		/// </summary>
		[MysqlReferenceColumn( typeof( Mst_Cly_Off ), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey=true )]
		[Data( 20 )]
		[TextBox( DataSourceUpdateMode=DataSourceUpdateMode.Never )]
		public long	Cust_Id {
			get { return mCustId; }
			set { mCustId = value; }
		}

		/// <summary>
		/// Every counter below repeats this attribute pattern exactly, so a new count is added by
		/// copying it with its own backing field.
		/// </summary>
		[MysqlColumn( NotNull = false )]
		[Data( 2, NullValue = 0 ) ]
		[TextBox( DataSourceUpdateMode=DataSourceUpdateMode.Never )]
		public int Tds_Crtfct {
			get { return mTds_Crtfct; }
			set { mTds_Crtfct = value; }
		}

		[MysqlColumn( NotNull = false )]
		[Data( 2, NullValue = 0 ) ]
		[TextBox( DataSourceUpdateMode=DataSourceUpdateMode.Never )]
		public int Audit_10B {
			get { return mAudit_10B; }
			set { mAudit_10B = value; }
		}

		[MysqlColumn( NotNull = false )]
		[Data( 2, NullValue = 0 ) ]
		[TextBox( DataSourceUpdateMode=DataSourceUpdateMode.Never )]
		public int Audit_10BB {
			get { return mAudit_10BB; }
			set { mAudit_10BB = value; }
		}

		[MysqlColumn( NotNull = false )]
		[Data( 2, NullValue = 0 ) ]
		[TextBox( DataSourceUpdateMode=DataSourceUpdateMode.Never )]
		public int Audit_44AB {
			get { return mAudit_44AB; }
			set { mAudit_44AB = value; }
		}

		[MysqlColumn( NotNull = false )]
		[Data( 2, NullValue = 0 ) ]
		[TextBox( DataSourceUpdateMode=DataSourceUpdateMode.Never )]
		public int Form_10 {
			get { return mForm_10; }
			set { mForm_10 = value; }
		}

		[MysqlColumn( NotNull = false )]
		[Data( 2, NullValue = 0 ) ]
		[TextBox( DataSourceUpdateMode=DataSourceUpdateMode.Never )]
		public int Secn_11 {
			get { return mSecn_11; }
			set { mSecn_11 = value; }
		}

		[MysqlColumn( NotNull = false )]
		[Data( 2, NullValue = 0 ) ]
		[TextBox( DataSourceUpdateMode=DataSourceUpdateMode.Never )]
		public int Form_10DB {
			get { return mForm_10DB; }
			set { mForm_10DB = value; }
		}

		[MysqlColumn( NotNull = false )]
		[Data( 2, NullValue = 0 ) ]
		[TextBox( DataSourceUpdateMode=DataSourceUpdateMode.Never )]
		public int Ie_Bs {
			get { return mIe_Bs; }
			set { mIe_Bs = value; }
		}

		[MysqlColumn( NotNull = false )]
		[Data( 2, NullValue = 0 ) ]
		[TextBox( DataSourceUpdateMode=DataSourceUpdateMode.Never )]
		public int Others {
			get { return mOthers; }
			set { mOthers = value; }
		}
	}
}
