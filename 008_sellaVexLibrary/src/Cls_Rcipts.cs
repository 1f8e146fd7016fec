/*
 * Models payment receipts. Rcpt_Mn is one receipt row, mapped to MySQL through attributes and
 * keyed by company counter, receipt financial year and receipt number; it carries the amount,
 * payment mode, cheque and bank details, and customer and group display text. Its string views of
 * dates and the year convert on every access. RcptsColl is a List of receipts that sums amounts
 * and selects receipts by customer, by company counter, or by a BylRcpt_Adj, whose BelongsTo
 * decides the match. RcptInfo bundles receipt and Mst_Byl_Co arrays in one serializable object,
 * and MaxRcptNoOpts holds a company counter and year pair.
 */
using System;
using System.Collections.Generic;

using cyraVel.Library0708;
using cyraVel.Common0708;
using abstraction.tattva;
using abstraction.tattva.sql.mysql5;

namespace sellaVex.Library
{
	/// <summary>
	/// Both arrays start empty rather than null, so code that reads an RcptInfo can loop over them
	/// without a null check.
	/// </summary>
	[Serializable()]
	public class RcptInfo
	{
      public Rcpt_Mn [] RcptMn = new Rcpt_Mn[0] ; 
      public Mst_Byl_Co [] MasterBillCo=new Mst_Byl_Co[0];
	}


	/// <summary>
	/// Co_Ctr, RFin_Yr and Rcpt_No are the three primary-key columns, and RcptKey and
	/// BylRcpt_Adj.BelongsTo identify a receipt by exactly these values.
	/// </summary>
	[MysqlTable(typeof(fendaVia))]
	[Serializable()]
	public class Rcpt_Mn : iCustDetails, iCustId, iGrpDetails
	{
		private long mCo_Ctr=-1;
		private int mRFin_Yr=Constants.SYr;
		private int mRcpt_No;
		private long mCust_Id;
		private DateTime mRcpt_Dt=DateTime.Today;
		private double mRcpt_Amt;
		private int mPay_Mode=1;
		private string mChq_No="";
		/// <summary>
		/// The cheque date starts as UtilsDate.DateBad, unlike Rcpt_Dt, which starts as today.
		/// </summary>
		private DateTime mChq_Dt=UtilsDate.DateBad;
		private string mBnk_Nm="";
		private string mRemarks="";
		private long mBnk_Cd=-1;     
      private string mCust_Cd = "";
      private string mCust_Nm = "";
      private string mGroup_Cd = "";
      private string mGroup_Nm = "";

		[MysqlPrimaryKeyColumn]
		[DataAttribute(20)]
		public long Co_Ctr
		{
			get{return mCo_Ctr;}
			set{mCo_Ctr=value;}
		}

		[MysqlPrimaryKeyColumn(NotNull=true)]
		[DataAttribute(4)]
		public int RFin_Yr
		{
			get{return mRFin_Yr;}
         // Assigning 0 falls back to Constants.SYr, so a zero year never reaches the key; any
         // other value, including a negative one, is kept.
         set{mRFin_Yr = value == 0 ? Constants.SYr : value;}
		}

		public string RFin_Yr_Str
		{
			get { 
				// Takes the last two digits of the next year: 2007 gives "2008", Substring(2,2)
				// gives "08", and the result is "2007-08". Year+1 must print with at least four
				// characters, or Substring throws.
				string todt=((this.mRFin_Yr+1)+"").Substring (2,2);
				return this.mRFin_Yr+"-"+todt;
			}
		}

		[MysqlPrimaryKeyColumn(NotNull=true)]
		[DataAttribute(5)]
		public int Rcpt_No
		{
			get{return mRcpt_No;}
			set{mRcpt_No=value;}
		}

		[MysqlColumn(NotNull=true)]
		[DataAttribute(20)]
		public long Cust_Id
		{
			get{return mCust_Id;}
			set{mCust_Id=value;}
		}

		[MysqlColumn(NotNull=true)]
		[DataAttribute(-1)]
		public DateTime Rcpt_Dt
		{
			get{return mRcpt_Dt;}
			set{mRcpt_Dt=value;}
		}

		[DataAttribute(10,NullValue="")]
		public string Rcpt_Dt_Str
		{
         get { return UtilsDate.DateToString(this.Rcpt_Dt); }
			// Writes through to Rcpt_Dt, so the string view and the DateTime view always hold the
			// same date; UtilsDate.StringToDate does the parsing.
			set{this.Rcpt_Dt =  UtilsDate.StringToDate(value); }
		}

		[MysqlColumn(NotNull=false)]
		[DataAttribute(15,Decimals=2,NullValue=0.0)]
		public double Rcpt_Amt
		{
			get{return mRcpt_Amt;}
			set{mRcpt_Amt=value;}
		}	

		[MysqlColumn(NotNull=true)]
		[DataAttribute(1)]
		public int Pay_Mode
		{
			get{return mPay_Mode;}
			set{mPay_Mode=value;}
		}	

      
		[MysqlColumn(NotNull=false)]
		[DataAttribute(7,NullValue="")]
		public string Chq_No
		{
			get{return mChq_No;}
			set{mChq_No=value;}
		}	

		[MysqlColumn(NotNull=false)]
		[DataAttribute(-1)]
		public DateTime Chq_Dt
		{
			get{return mChq_Dt;}
			set{mChq_Dt=value;}
		}

		[DataAttribute(10,NullValue="")]
		public string Chq_Dt_Str
		{
         get  { return  UtilsDate.DateToString(this.Chq_Dt); }
			set{  this.Chq_Dt= UtilsDate.StringToDate(value);	}
		}	

		[MysqlColumn(NotNull=false)]
		[DataAttribute(40,NullValue="")]
		public string Bnk_Nm
		{
			get{return mBnk_Nm;}
			set{mBnk_Nm=value;}
		}	

		[MysqlColumn(NotNull=false)]
		[DataAttribute(140,NullValue="")]
		public string Remarks
		{
			get{return mRemarks;}
			set{mRemarks=value;}
		}

		[MysqlColumn(NotNull=false)]
		[DataAttribute(11,NullValue=0)]
		public long Bnk_Cd
		{
			get{return mBnk_Cd;}
			set{mBnk_Cd=value;}
		}	

		/// <summary>
		/// Cust_Cd, Cust_Nm, Group_Cd and Group_Nm carry only DataAttribute and no Mysql column
		/// attribute, unlike the stored fields above.
		/// </summary>
		[DataAttribute(7,NullValue="")]
		public string Cust_Cd
		{
         get { return mCust_Cd; }
			set{mCust_Cd=value;}
		}	

		[DataAttribute(50,NullValue="")]
		public string Cust_Nm
		{
         get { return mCust_Nm; }
         set { mCust_Nm = value; }
		}	


      [DataAttribute(6,NullValue="")]
      public string Group_Cd
      {
         get { return mGroup_Cd; }
         set { mGroup_Cd = value; }
      }


      [DataAttribute(40,NullValue="")]
      public string Group_Nm
      {
         get { return mGroup_Nm; }
         set { mGroup_Nm = value; }
      }





		public bool PayModeChq
		{
			// Reads true only for Pay_Mode 2. Setting it writes 2 or 1, so any other stored mode
			// is replaced.
			get {return this.Pay_Mode==2 ;}
			set {this.Pay_Mode= value? 2: 1;}
		}	


      public string RcptKey
      {
         get
         {
            // Joins the key parts with colons: Co_Ctr 3, year 2007 and receipt 15 give
            // "3:2007:15". BylRcpt_Adj.RcptKey builds the same shape, so the two can be compared
            // as strings.
            return Co_Ctr + ":" + RFin_Yr + ":" + Rcpt_No ;
         }
      }






      #region iGrpDetails Members
      long grp_Id = -1;
      string grp_Code=string.Empty ;
      string grp_Name=string.Empty ;

      public long Grp_Id
      {
         get { return grp_Id; }
         set { grp_Id = value; }
      }

      public string Grp_Code
      {
         get { return grp_Code; }
         set { grp_Code = value; }
      }

      public string Grp_Name
      {
         get { return grp_Name; }
         set { grp_Name = value; }
      }

      #endregion
   }




   public class RcptsColl:List<Rcpt_Mn>
   {
      public RcptsColl()
      {	}

      public RcptsColl(IEnumerable<Rcpt_Mn> pRcpts): base(pRcpts)
      {	}

      /// <summary>
      /// A plain sum of Rcpt_Amt over the items; an empty collection gives 0.
      /// </summary>
      public double Total
      {
         get
         {
            double lTot=0;
            foreach(Rcpt_Mn lItem in this)
            {
               lTot+=lItem.Rcpt_Amt;
            }
            return lTot;
         }
      }

      /// <summary>
      /// Returns the first receipt that the adjustment's BelongsTo accepts (same year, Co_Ctr and
      /// Rcpt_No), or null when none matches.
      /// </summary>
      public Rcpt_Mn this[BylRcpt_Adj pAdj]
      {
         get
         {
            Rcpt_Mn lMn = null;
            foreach (Rcpt_Mn lItem in this)
            {
               if (pAdj.BelongsTo(lItem))
               {
                  lMn = lItem;
                  break;
               }
            }
            return lMn;
         }
      }

      /// <summary>
      /// Builds a new collection, but the receipts themselves are shared with this one, because
      /// Rcpt_Mn is a class.
      /// </summary>
      public RcptsColl FilterByClientId(long pCustId)
      {
         RcptsColl lRes = new RcptsColl();

         foreach (Rcpt_Mn lRcpt in this)
         {
            if (lRcpt.Cust_Id == pCustId)
            {
               lRes.Add(lRcpt);
            }
         }

         return lRes;
      }


      /// <summary>
      /// This indexer accepts an int argument through implicit widening, so C# chooses it over
      /// List's positional this[int]. As a result, rcpts[0] returns the receipts whose Co_Ctr is 0,
      /// not the first element.
      /// </summary>
      public RcptsColl this[long pCoCtr]
      {
         get
         {
            RcptsColl lRes = new RcptsColl();
            foreach (Rcpt_Mn lRcpt in this)
            {
               if (lRcpt.Co_Ctr == pCoCtr)
               {
                  lRes.Add(lRcpt);
               }
            }
            return lRes;
         }
      }
   }

   [Serializable]
   public class MaxRcptNoOpts
   {
      public long mCoCtr = -1;
      public int mFinYr = Constants.SYr;

      public MaxRcptNoOpts(long pCoCtr, int pFinYr)
      {
         this.mCoCtr = pCoCtr;
         this.mFinYr = pFinYr;
      }

   }
}
