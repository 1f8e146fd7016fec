/*
 * Records how receipts are set against bills. Each BylRcpt_Adj row joins one bill key and one
 * receipt key and splits its amount into set-off, adjusted, TDS and three collected-tax parts;
 * different sums of these parts give the bill-side and receipt-side totals. BelongsTo is the
 * single matching rule: AdjColl's indexers use it to select the adjustments of a receipt, of
 * several receipts or of a bill, and RcptsColl's adjustment indexer uses it to map back to
 * receipts in GetRcptsForAdjs. The bill indexer also accumulates per-part totals into public
 * fields of the collection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using abstraction.tattva;
using abstraction.tattva.sql.mysql5;
using cyraVel.Common0708;

namespace sellaVex.Library
{
	/// <summary>
	/// Bills, receipts and their adjustments travel together here, and every array starts empty,
	/// not null.
	/// </summary>
	[Serializable()]
	public class AdjInfo
	{
		public Bill_Mn[] Bills = new Bill_Mn[0];
		public Rcpt_Mn[] Rcpts = new Rcpt_Mn[0];
		public BylRcpt_Adj[] AdjMn = new BylRcpt_Adj[0];
	}


	/// <summary>
	/// One row per bill-and-receipt pairing. The key combines the bill's Bl_Fin_Yr, Bl_Srl and
	/// Bl_No with the receipt's RFin_Yr and Rcpt_No, plus a single Co_Ctr shared by both sides.
	/// </summary>
	[MysqlTableAttribute(typeof(sellaVex.Library.fendaVia))]
	[Serializable()]
	public class BylRcpt_Adj
	{
		private long mCo_Ctr=-1 ;
		private int mBl_Fin_Yr=Constants.SYr ;
		private string mBl_Srl="" ;
		private int mBl_No;
		private int mRFin_Yr=Constants.SYr ;
		private int mRcpt_No;
		private double mSetoff_Amt;
		private double mAdjstd_Amt;
		private double mTds_Dedctd;
		private double mS_Tx_Collctd;
		private double mEduCs_Collctd;
		private double mEduCsHghr_Collctd;
		private int mTds_Crtfct_Yn =1 ;

		/// <summary>
		/// Not a mapped column. A value of -1 marks the row as not editable (see AllowedEditing),
		/// and the default is 0.
		/// </summary>
		private double mAllowedBillsTotal=0;

		[MysqlPrimaryKeyColumn()]
		[DataAttribute(20)]
		public long Co_Ctr
		{
			get{return mCo_Ctr;}
			set{mCo_Ctr=value;}
		}

		[MysqlPrimaryKeyColumn(NotNull=true)]
		[DataAttribute(4)]
		public int Bl_Fin_Yr
		{
			get{return mBl_Fin_Yr;}
			set{mBl_Fin_Yr=value;}
		}
		
		public string Bl_Fin_Yr_Str
		{
			get { 
				// 2007 becomes "2007-08". Year+1 must print with at least four characters, or
				// Substring throws.
				string todt=((this.mBl_Fin_Yr+1)+"").Substring (2,2);
				return this.mBl_Fin_Yr+"-"+todt;
			}
		}

	

		[MysqlPrimaryKeyColumn(NotNull=true)]
		[DataAttribute(1)]
		public string Bl_Srl
		{
			get{return mBl_Srl;}
			set{mBl_Srl=value;}
		}

		

		[MysqlPrimaryKeyColumn(NotNull=true)]
		[DataAttribute(5)]
		public int Bl_No
		{
			get{return mBl_No;}
			set{mBl_No=value;}
		}

		[MysqlPrimaryKeyColumn(NotNull=true)]
		[DataAttribute(4)]
		public int RFin_Yr
		{
			get{return mRFin_Yr;}
			set{mRFin_Yr=value;}
		}

		[MysqlPrimaryKeyColumn(NotNull=true)]
		[DataAttribute(5)]
		public int Rcpt_No
		{
			get{return mRcpt_No;}
			set{mRcpt_No=value;}
		}

		[MysqlColumnAttribute(NotNull=false)]
		[DataAttribute(15,Decimals=2,NullValue=0.0)]
		public double Setoff_Amt
		{
			get{return mSetoff_Amt;}
			set{mSetoff_Amt=value;}
		}

		[MysqlColumnAttribute(NotNull=false)]
		[DataAttribute(15,Decimals=2,NullValue=0.0)]
		public double Adjstd_Amt
		{
			get{return mAdjstd_Amt;}
			set{mAdjstd_Amt=value;}
		}
		
		

		[MysqlColumnAttribute(NotNull=false)]
		[DataAttribute(15,Decimals=2,NullValue=0.0)]
		public double Tds_Dedctd
		{
			get{return mTds_Dedctd;}
			set{mTds_Dedctd=value;}
		}

		[MysqlColumnAttribute(NotNull=false)]
		[DataAttribute(15,Decimals=2,NullValue=0.0)]
		public double S_Tx_Collctd
		{
			get{return mS_Tx_Collctd;}
			set{mS_Tx_Collctd=value;}
		}

		[MysqlColumnAttribute(NotNull=false)]
		[DataAttribute(15,Decimals=2,NullValue=0.0)]
		public double EduCs_Collctd
		{
			get{return mEduCs_Collctd;}
			set{mEduCs_Collctd=value;}
		}

		[MysqlColumnAttribute(NotNull=false)]
		[DataAttribute(15,Decimals=2,NullValue=0.0)]
		public double EduCsHghr_Collctd
		{
			get{return mEduCsHghr_Collctd;}
			set{mEduCsHghr_Collctd=value;}
		}

		[MysqlColumnAttribute(NotNull=true)]
		[DataAttribute(1)]
		public int  Tds_Crtfct_Yn
		{
			get{return this.mTds_Crtfct_Yn ;}
			set{this.mTds_Crtfct_Yn=value;}
		}




      /// <summary>
      /// Compares year, then company counter, then receipt number, and all three must be equal.
      /// AdjColl's receipt indexer and RcptsColl's adjustment indexer both rely on this.
      /// </summary>
      public bool BelongsTo(Rcpt_Mn pRcpt)
      {
         int lRcptYr = pRcpt.RFin_Yr;
         if(lRcptYr.Equals(this.RFin_Yr))
            {
               if(pRcpt.Co_Ctr.Equals(this.Co_Ctr))
               {
                  return pRcpt.Rcpt_No.Equals(this.Rcpt_No);
               }
            }
         return false;
      }


      /// <summary>
      /// A bill matches when year, bill number, serial and company counter are all equal. The
      /// serial is compared with Equals, so the match is exact.
      /// </summary>
      public bool BelongsTo(Bill_Mn pBill)
      {
         int lBillYr = pBill.Bl_Fin_Yr;
         if(lBillYr.Equals(this.Bl_Fin_Yr))
            {
               if (pBill.Bl_No.Equals(this.Bl_No) && pBill.Bl_Srl.Equals(this.Bl_Srl))
               {
                  return pBill.Co_Ctr.Equals(this.Co_Ctr);
               }
            }
         return false;
      }

      /// <summary>
      /// Copies only the receipt key parts and leaves the amounts untouched. Calling both overloads
      /// ties one adjustment to a bill and a receipt, and whichever call comes later sets Co_Ctr.
      /// </summary>
      public void SetValues(Rcpt_Mn pRcpt)
      {
         this.RFin_Yr = pRcpt.RFin_Yr;
         this.Co_Ctr =  pRcpt.Co_Ctr;
         this.Rcpt_No=pRcpt.Rcpt_No;
      }

      public void SetValues(Bill_Mn pBill)
      {
         this.Bl_Fin_Yr=pBill.Bl_Fin_Yr;
         this.Bl_No=pBill.Bl_No;
         this.Bl_Srl= pBill.Bl_Srl;
         this.Co_Ctr= pBill.Co_Ctr;
      }

		public double BillsTotal
		{
			get 
			{
				// Worked figures: Setoff 1000, S_Tx 100, EduCs 2, EduCsHghr 1, Tds 50 and Adjstd
				// 10 give BillsTotal 1163, RcptTotal 1103, RcptTotalWithTds 1153 and AdjdTds_Total
				// 60.
				return Setoff_Amt + S_Tx_Collctd + EduCs_Collctd + this.EduCsHghr_Collctd + Tds_Dedctd + Adjstd_Amt;
			}
		}

		public double RcptTotal
		{
			get 
			{
				// Leaves out TDS and the adjusted amount, which BillsTotal includes.
				return this.Setoff_Amt + this.S_Tx_Collctd + this.EduCs_Collctd + this.EduCsHghr_Collctd;
			}
		}

		public double RcptTotalWithTds 
		{
			get
			{
				return this.Setoff_Amt + this.S_Tx_Collctd + this.EduCs_Collctd + this.EduCsHghr_Collctd + this.Tds_Dedctd;
			}
		}

      public double AdjdTds_Total
      {
         get
         {
            return Adjstd_Amt + Tds_Dedctd;
         }
      }

		public double AllowedBillsTotal
		{
			get {return this.mAllowedBillsTotal;}
			set {this.mAllowedBillsTotal=value;}
		}

		public bool AllowedEditing
		{
			// Editing is refused only when the value is exactly -1; the default 0 and every other
			// value allow it.
			get{ return !(this.mAllowedBillsTotal==-1)  ; }
		}

		public string BillMainKey
		{
			get
			{
				return Co_Ctr + ":" + Bl_Fin_Yr + ":" + Bl_Srl + ":" + Bl_No ;
			}
		}
		public string RcptKey
		{
			get
			{
				return Co_Ctr + ":" + RFin_Yr + ":" + Rcpt_No ;
			}
		}
	}




	
	public class AdjColl:List<BylRcpt_Adj>
	{
  /// <summary>
  /// These bill totals are filled in as a side effect of the this[Bill_Mn] indexer; the receipt
  /// indexers do not touch them.
  /// </summary>
  public double dAdjB_TotSetOff;
  public double dAdjB_TotDisc;
  public double dAdjB_TotTdsDedctd;
  public double dAdjB_TotSTaxColld;
  public double dAdjB_TotECssColld;
  public double dAdjB_TotECssHghrColld;
  public double dAdjB_Tot;

     public AdjColl()
     {   }

     public AdjColl(IEnumerable<BylRcpt_Adj> pItems): base(pItems)
     {   }

     /// <summary>
     /// Returns a new collection holding the adjustments whose BelongsTo accepts the receipt. The
     /// items are shared, not copied.
     /// </summary>
     public AdjColl this[Rcpt_Mn pRcpt]
     { 
       get 
       {
         AdjColl lResult=new AdjColl();
         foreach(BylRcpt_Adj lItem in this)
         {
            if(lItem.BelongsTo(pRcpt))
            {
               lResult.Add(lItem);
            }
         }
         return lResult;
       }
     }


     /// <summary>
     /// Concatenates the per-receipt results in array order, so a receipt listed twice yields its
     /// adjustments twice.
     /// </summary>
     public AdjColl this[Rcpt_Mn[] pRcpts]
     { 
       get 
       {
         AdjColl lResult=new AdjColl();
         foreach(Rcpt_Mn lRcpt in pRcpts)
         {
            lResult.AddRange(this[lRcpt]);
         }
         return lResult;
       }
     }
     public AdjColl this[Bill_Mn pBill]
     { 
       get 
       {
         AdjColl lResult=new AdjColl();
         foreach(BylRcpt_Adj lItem in this)
         {
            if(lItem.BelongsTo(pBill))
            {
               lResult.Add(lItem);

               // Each match adds its parts to the public running totals. The fields are added to,
               // not assigned, so any values already in them are part of the sums.
               dAdjB_TotSetOff += lItem.Setoff_Amt ;
               dAdjB_TotDisc += lItem.Adjstd_Amt ;
               dAdjB_TotTdsDedctd += lItem.Tds_Dedctd ;
               dAdjB_TotSTaxColld += lItem.S_Tx_Collctd ;
               dAdjB_TotECssColld += lItem.EduCs_Collctd ;
               dAdjB_TotECssHghrColld += lItem.EduCsHghr_Collctd;
            }
         }
         // dAdjB_Tot is the sum of the six part totals, the same parts that BillsTotal adds for
         // each item.
         dAdjB_Tot = dAdjB_TotSetOff+dAdjB_TotDisc + dAdjB_TotTdsDedctd + dAdjB_TotSTaxColld + dAdjB_TotECssColld + dAdjB_TotECssHghrColld;
         return lResult;
       }
     }

      public BylRcpt_Adj[] ValidAdjs
      {
         get 
         {

           BylRcpt_Adj [] lRes = new BylRcpt_Adj[0] ;
           AdjColl lAdjs = new AdjColl() ;             // list of adjustments with a non-zero bill total.

           foreach (BylRcpt_Adj  lItem in  this )
           {
              // Uses an exact double comparison: an item whose six parts sum to exactly 0 is
              // dropped, but a tiny rounding remainder keeps it.
              if (lItem.BillsTotal != 0)
              {
                 lAdjs.Add(lItem);
              }
           }
           
           lRes =  lAdjs.ToArray() ;
           return  lRes;

         }
      }

		public double BillsTotal
		{
			get 
			{
				double lTot=0;
				foreach(BylRcpt_Adj lItem in this)
				{
					lTot+=lItem.BillsTotal ;	
				}

				return lTot;
			}
		}

		public double RcptsTotal
		{
			get 
			{
				double lTot=0;
				foreach(BylRcpt_Adj lItem in this)
				{
					lTot+=lItem.RcptTotal ;						
				}

				return lTot;
			}
		}

      public double AdjstdTds_Total
      {
         get 
         {
            double lTot=0;
            foreach(BylRcpt_Adj lItem in this)
            {
               lTot+=lItem.AdjdTds_Total ;						
            }
            return lTot;
         }
      }


      /// <summary>
      /// Finds each adjustment's receipt through RcptsColl's adjustment indexer and skips
      /// adjustments with no match. Receipts follow adjustment order and repeat when several
      /// adjustments share one receipt.
      /// </summary>
      public RcptsColl GetRcptsForAdjs(RcptsColl mRcptsColl)
      {
         RcptsColl lResult =new RcptsColl();

         Rcpt_Mn lRcpt ;
         foreach(BylRcpt_Adj lItem in this)
         {
            lRcpt=mRcptsColl[lItem];
            if(lRcpt!=null)
            {
               lResult.Add(lRcpt);
            }
         }
         return lResult;

      }

	}

}
