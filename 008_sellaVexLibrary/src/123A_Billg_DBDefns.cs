/*
 * Defines the billing company master record, stored as an InnoDB table in the fendaVia schema,
 * along with lookup helpers and serializable containers that carry companies and bills between
 * layers. The static constructor builds one default company from the constants and exposes it
 * through InitialMstData. MstBylCoCol and MstBylCoInfo.GiveRqrdCo find a company by its Co_Ctr
 * counter. AllBillingInfo bundles companies, bills, receipts and adjustments, and its SetBylItems
 * hands the bills to BillInfo.SetBylItems so each bill receives its own line items.
 */
using System;
using System.Collections.Generic;

using abstraction.tattva;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;

namespace sellaVex.Library
{
    [Serializable]
    [MysqlTable(typeof(fendaVia), DatabaseEngine.InnoDB)]
    public class Mst_Byl_Co
    {
        #region "Defaults"

        /// <summary>
        /// Default texts used to seed the initial company row. The field initialisers below repeat
        /// some of the same strings as separate literals, so changing a constant does not change a
        /// field default.
        /// </summary>
        public const string co_Name = "SAMPLE ADVISORS";
        public const string co_Addrs = "12, Example Chambers, Station Road, Sample City - 400 000";        
        public const string co_Tel = "(011) 55501234";
        public const string co_Prof = "Tax Consultants";
        public const string coByl_Head = "We submit below a Fee for our Services rendered as under :";
        public const string coRem_Subj = "As per our records the following Bills remain unpaid :";
        public const string coRem_Head = "We request you to clear the same at the earliest. In case you have paid the above amount, please ignore the reminder and inform us of the same.";
        public const string coSign_Head = "Authorised Signatory";

        /// <summary>
        /// Starts as an empty array, so InitialMstData never returns null; the static constructor
        /// replaces it with the seeded array.
        /// </summary>
        private static Mst_Byl_Co[] sMstInitialData = new Mst_Byl_Co[0];
        [InitialData]
        public static Mst_Byl_Co[] InitialMstData
        {
            get { return sMstInitialData; }
        }
        /// <summary>
        /// Runs once before the type is first used. It builds the single default company with
        /// counter 1 and sets service tax number, PAN, prefix and suffix to null, Cust_Id to -1 and
        /// Cash_Merc to 0.
        /// </summary>
        static Mst_Byl_Co()
        {
            List<Mst_Byl_Co> lstMstData = new List<Mst_Byl_Co>();
            Mst_Byl_Co lByl_Co = null;

            lByl_Co = new Mst_Byl_Co(1, co_Name, co_Addrs, co_Tel, co_Prof, coByl_Head, coRem_Subj, coRem_Head, null, coSign_Head, null, null, null, -1, 0);
            lstMstData.Add(lByl_Co);

            sMstInitialData = lstMstData.ToArray();
        }
        #endregion

        #region "Member Variables"

        private long mCo_Ctr = -1;
        private string mCo_Name = String.Empty;
        private string mCo_Addr = String.Empty;
        private string mCo_Tel = String.Empty;
        private string mProfession = "Tax Consultants";        
        private string mByl_Head = "We submit below a Fee for our Services rendered as under :";        
        private string mRem_Subj = "As per our records the following Bills remain unpaid :";        
        private string mRem_Head = "We request you to clear the same at the earliest. In case you have paid the above amount, please ignore the reminder and inform us of the same.";        
        private string mSrvc_Tax_Code = "";        
        private string mSrvc_Tax_No = "";        
        private string mSign_Head = "Authorised Signatory";        
        private string mPan_No = "";        
        private string mPrefix = "";        
        private string mSufix = "";
        /// <summary>
        /// -1 is the same no-customer value declared as Cust_Id's NullValue.
        /// </summary>
        private long mCust_Id = -1;
        private int mCash_Merc;

        #endregion

        #region "Constructors"

        /// <summary>
        /// Leaves every field at its initialiser, so a new company has counter -1, an empty name,
        /// address and phone, and the default heading texts.
        /// </summary>
        public Mst_Byl_Co()
        {
        }

        /// <summary>
        /// Copies each argument straight into its field with no checks. Null strings passed here,
        /// as the seed row does, replace the empty-string defaults.
        /// </summary>
        public Mst_Byl_Co(long pCo_Ctr, string pCo_Name, string pCo_Addr, string pCo_Tel, string pProfession,
                            string pByl_Head, string pRem_Subj, string pRem_Head, string pSrvc_Tax_No, string pSign_Head,
                            string pPan_No, string pPrefix, string pSufix, long pCust_Id, int pCash_Merc)
        {
            mCo_Ctr = pCo_Ctr;
            mCo_Name = pCo_Name;
            mCo_Addr = pCo_Addr;
            mCo_Tel = pCo_Tel;
            mProfession = pProfession;
            mByl_Head = pByl_Head;
            mRem_Subj = pRem_Subj;
            mRem_Head = pRem_Head;
            mSrvc_Tax_No = pSrvc_Tax_No;
            mSign_Head = pSign_Head;
            mPan_No = pPan_No;
            mPrefix = pPrefix;
            mSufix = pSufix;
            mCust_Id = pCust_Id;
            mCash_Merc = pCash_Merc;
        }

        #endregion

        #region "Properties"

        /// <summary>
        /// The Data attribute gives the width and the value treated as null. MysqlPrimaryKeyColumn
        /// with AutoGenerate makes this the table key.
        /// </summary>
        [Data(20, NullValue = -1L)]
        [MysqlPrimaryKeyColumn(AutoGenerate = true)]
        public long Co_Ctr
        {
            get { return mCo_Ctr; }
            set { mCo_Ctr = value; }
        }

        /// <summary>
        /// Name, address, phone, profession, bill heading and reminder subject are declared NotNull
        /// columns; the columns after them allow null.
        /// </summary>
        [Data(50, NullValue = "")]
        [MysqlColumn(NotNull = true)]
        public string Co_Name
        {
            get { return mCo_Name; }
            set { mCo_Name = value; }
        }

        [Data(240, NullValue = "")]
        [MysqlColumn(NotNull = true)]
        public string Co_Addr
        {
            get { return mCo_Addr; }
            set { mCo_Addr = value; }
        }

        [Data(70, NullValue = "")]
        [MysqlColumn(NotNull = true)]
        public string Co_Tel
        {
            get { return mCo_Tel; }
            set { mCo_Tel = value; }
        }

        [Data(40, NullValue = "")]
        [MysqlColumn(NotNull = true)]
        public string Profession
        {
            get { return mProfession; }
            set { mProfession = value; }
        }

        [Data(240, NullValue = "")]
        [MysqlColumn(NotNull = true)]
        public string Byl_Head
        {
            get { return mByl_Head; }
            set { mByl_Head = value; }
        }

        [Data(140, NullValue = "")]
        [MysqlColumn(NotNull = true)]
        public string Rem_Subj
        {
            get { return mRem_Subj; }
            set { mRem_Subj = value; }
        }

        [Data(240, NullValue = "")]
        [MysqlColumn(NotNull = false)]
        public string Rem_Head
        {
            get { return mRem_Head; }
            set { mRem_Head = value; }
        }

        [Data(15, NullValue = "")]
        [MysqlColumn(NotNull = false)]
        public string Srvc_Tax_Code
        {
            get { return mSrvc_Tax_Code; }
            set { mSrvc_Tax_Code = value; }
        }

        [Data(50, NullValue = "")]
        [MysqlColumn(NotNull = false)]
        public string Srvc_Tax_No
        {
            get { return mSrvc_Tax_No; }
            set { mSrvc_Tax_No = value; }
        }

        [Data(30, NullValue = "")]
        [MysqlColumn(NotNull = false)]
        public string Sign_Head
        {
            get { return mSign_Head; }
            set { mSign_Head = value; }
        }

        [Data(15, NullValue = "")]
        [MysqlColumn(NotNull = false)]
        public string Pan_No
        {
            get { return mPan_No; }
            set { mPan_No = value; }
        }

        /// <summary>
        /// Prefix and Sufix are limited to 6 characters, the same width as the Prefix and Sufix
        /// columns of Bill_Mn.
        /// </summary>
        [Data(6, NullValue = "")]
        [MysqlColumn(NotNull = false)]
        public string Prefix
        {
            get { return mPrefix; }
            set { mPrefix = value; }
        }

        [Data(6, NullValue = "")]
        [MysqlColumn(NotNull = false)]
        public string Sufix
        {
            get { return mSufix; }
            set { mSufix = value; }
        }

        [Data(20, NullValue = -1L)]
        [MysqlColumn(NotNull = false)]
        public long Cust_Id
        {
            get { return mCust_Id; }
            set { mCust_Id = value; }
        }

        /// <summary>
        /// Width 1, with null mapped to 0; the seed row stores 0.
        /// </summary>
        [Data(1, NullValue = 0)]
        [MysqlColumn(NotNull = false)]
        public int Cash_Merc
        {
            get { return mCash_Merc; }
            set { mCash_Merc = value; }
        }
        #endregion
    }

    public class MstBylCoCol : List<Mst_Byl_Co>
    {
        /// <summary>
        /// The scan keeps going after a hit, so it returns the last company whose Co_Ctr equals
        /// pCoCtr. It returns null when none matches or the list is empty.
        /// </summary>
        public Mst_Byl_Co this[long pCoCtr]
        {
            get
            {
                Mst_Byl_Co lRetCo = null;

                foreach (Mst_Byl_Co lByl_Co in this)
                {
                    if (lByl_Co.Co_Ctr == pCoCtr)
                    {
                        lRetCo = lByl_Co;
                    }
                }

                return lRetCo;
            }
        }
    }


    [Serializable]
    public class MstBylCoInfo
    {
        /// <summary>
        /// Starts as an empty array so callers can iterate it without a null check until SetCos
        /// replaces it.
        /// </summary>
        public Mst_Byl_Co[] MstCo = new Mst_Byl_Co[0];

        /// <summary>
        /// Stores the given array reference as is, so passing null leaves MstCo null.
        /// </summary>
        public void SetCos(Mst_Byl_Co[] pModul)
        {
            MstCo = pModul;
        }

        /// <summary>
        /// Searches only the passed array, not MstCo. Like the MstBylCoCol indexer, it returns the
        /// last match, or null when none matches.
        /// </summary>
        public Mst_Byl_Co GiveRqrdCo(Mst_Byl_Co[] pCos, long pCoCtr)
        {
            Mst_Byl_Co lRqrd_Co = null;

            foreach (Mst_Byl_Co lByl_Co in pCos)
            {
                if (lByl_Co.Co_Ctr == pCoCtr)
                {
                    lRqrd_Co = lByl_Co;
                }
            }
            return lRqrd_Co;
        }
    }

    [Serializable]
    public class AllBillingInfo
    {
        /// <summary>
        /// All four arrays start empty rather than null.
        /// </summary>
        public Mst_Byl_Co[] MstCo = new Mst_Byl_Co[0];
        public Bill_Mn[] mBillMns = new Bill_Mn[0];
        public Rcpt_Mn[] mRcpts = new Rcpt_Mn[0];
        public BylRcpt_Adj[] mAdjs = new BylRcpt_Adj[0];

        /// <summary>
        /// Attaches the given line items to mBillMns through the shared static matcher; items whose
        /// bill key matches no bill are dropped.
        /// </summary>
        public void SetBylItems(Bill_Othr[] pOthr)
        {
            BillInfo.SetBylItems(mBillMns, pOthr);
        }
    }

    public class ConstBillg
    {
    }
}
