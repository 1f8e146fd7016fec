/*
 * Holds one accounting voucher header mapped to a MySQL table, keyed by Cust_Id, Year_CN and
 * Vchr_No, together with its line items in OtherItems. Attributes describe the columns and their
 * text boxes, which never write back to the source. Helpers pick lines by Dr_Cr flag or account
 * code, and MnKeyString gives the composite key used to attach lines to headers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using abstraction.tattva;
using abstraction.tattva.sql.mysql5;
using abstraction.tattva.sql;
using abstraction.tattva.winforms;
using cyraVel.Library0708;
using cyraVel.Common0708;

namespace cs_Fa.Library0708 {
	[Serializable]
	[MysqlTable(typeof(cs0708))]
    public class Fa_Cly_Tran_Mn : System.ICloneable, iCustId
    {
        #region private data members...
        private int mVchr_No;
        private double mVchr_Total;
        private int mRenumber;
        /// <summary>
        /// An unset header has customer -1, year 1 and the bad-date marker; OtherItems starts as an
        /// empty array, so the loops below need no null check.
        /// </summary>
        private long mCust_Id = -1;
        private int mYear_CN = 1;
        private DateTime mVchr_Date = UtilsDate.DateBad;
        private string mVchr_Nrrtn = "";
        private Fa_Cly_Tran_Othr[] mOtherItems = new Fa_Cly_Tran_Othr[0];
        private string mPrefix = string.Empty;
        private string mSuffix = string.Empty;
        #endregion private data members...

        #region constructor...
        public Fa_Cly_Tran_Mn() { }
        public Fa_Cly_Tran_Mn(long pCust_Id, int pYear_CN, int pVchr_No, DateTime pVchr_Date,
            double pVchr_Total, string pVchr_Nrrtn, int pRenumber)
        {
            mCust_Id = pCust_Id;
            mYear_CN = pYear_CN;
            mVchr_No = pVchr_No;
            mVchr_Date = pVchr_Date;
            mVchr_Total = pVchr_Total;
            mVchr_Nrrtn = pVchr_Nrrtn;
            mRenumber = pRenumber;
        }
        #endregion constructor...

        #region Properties...
        [MysqlReferenceColumnAttribute(typeof(Fa_Cly_Misc),  ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true)]
        [TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        [Data(20)]
        public long Cust_Id { get { return mCust_Id; } set { mCust_Id = value; } }

        [MysqlReferenceColumnAttribute(typeof(Fa_Cly_Misc), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true)]
        [TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        [Data(1)]
        public int Year_CN { get { return mYear_CN; } set { mYear_CN = value; } }

        [MysqlPrimaryKeyColumn]
        [TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        [Data(6)]
        public int Vchr_No { get { return mVchr_No; } set { mVchr_No = value; } }

        [MysqlColumn(NotNull = true)]
        [Data(-1)]
        public DateTime Vchr_Date { get { return mVchr_Date; } set { mVchr_Date = value; } }

        [Data(10, NullValue = "")]
        [TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public string Vchr_Date_Str { get { return UtilsDate.DateToString(mVchr_Date); } set { mVchr_Date = UtilsDate.StringToDate(value); } }

        [MysqlColumn(NotNull = true)]
        [Data(15, Decimals = 2)]
        [TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public double Vchr_Total { get { return mVchr_Total; } set { mVchr_Total = value; } }

        [MysqlColumn]
        [Data(250, NullValue = "")]
        [TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public string Vchr_Nrrtn { get { return mVchr_Nrrtn; } set { mVchr_Nrrtn = value; } }

        [MysqlColumn(NotNull = false)]
        [Data(6, NullValue = 0)]
        [TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public int Renumber { get { return mRenumber; } set { mRenumber = value; } }

        public Fa_Cly_Tran_Othr[] OtherItems { get { return mOtherItems; } set { mOtherItems = value; } }

        /// <summary>
        /// Customer 15, year 1, voucher 42 give "15:1:42"; TranInfo.SetOtherItems matches lines to
        /// headers on this string.
        /// </summary>
        public string MnKeyString { get { return this.Cust_Id + ":" + this.Year_CN + ":" + this.Vchr_No; } }
        #endregion Properties...

        /// <summary>
        /// Returns a new list of the lines whose Dr_Cr equals the argument, in stored order; the
        /// list is empty when none match.
        /// </summary>
        public List<Fa_Cly_Tran_Othr> GetDrCrItems(int pDrCr)
        {
            List<Fa_Cly_Tran_Othr> lToReturn = new List<Fa_Cly_Tran_Othr>();
            foreach (var lCurr in mOtherItems)
            {
                if (lCurr.Dr_Cr == pDrCr)
                    lToReturn.Add(lCurr);
            }
            return lToReturn;
        }

        /// <summary>
        /// Returns the first line with that account code, or null when none has it.
        /// </summary>
        public Fa_Cly_Tran_Othr GetItemWithAccCode(long pAccCode)
        {
            Fa_Cly_Tran_Othr lToReturn = null;
            foreach (var lCurr in mOtherItems)
            {
                if (lCurr.Acc_Code == pAccCode)
                {
                    lToReturn = lCurr;
                    break;
                }
            }
            return lToReturn;
        }

        /// <summary>
        /// Returns every matching line in stored order; the array is empty when none match.
        /// </summary>
        public Fa_Cly_Tran_Othr[] GetItemsWithAccCode(long pAccCode)
        {
            List<Fa_Cly_Tran_Othr> lToReturn = new List<Fa_Cly_Tran_Othr>();            
            foreach (var lCurr in mOtherItems)
            {
                if (lCurr.Acc_Code == pAccCode)
                {
                    lToReturn.Add(lCurr);
                }
            }
            return lToReturn.ToArray();
        }

        public string Prefix { get { return mPrefix; } set { mPrefix = value; } }
        public string Suffix { get { return mSuffix; } set { mSuffix = value; } }

        #region ICloneable Members
        /// <summary>
        /// MemberwiseClone is shallow: the clone shares the OtherItems array and its line objects
        /// with the original, so a line changed through one is changed in both.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }
        #endregion ICloneable Members
    }
}
