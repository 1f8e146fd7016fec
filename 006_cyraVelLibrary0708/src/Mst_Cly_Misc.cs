/*
 * Holds one customer's registration numbers, return receipt details and refund details as a single
 * MySQL row keyed by Cust_Id. It also marks which properties go to CSV. There are three ways to
 * build an instance: an empty constructor that keeps the field defaults, a positional constructor
 * used for seed data, and a constructor that copies a Library.Mst_Cly_Misc by matching property
 * names through reflection and then remaps and resets some values. Each DateTime column has a
 * companion string property that converts through UtilsDate, so UI text edits flow into the date.
 * A static constructor builds the one-row InitialMstData array.
 */
using abstraction.tattva;
using abstraction.tattva.csv;
using abstraction.tattva.sql;
using abstraction.tattva.sql.mysql5;
using cyraVel.Common0708;
using cyraVel.Library;
using System;
using System.Collections.Generic;
using System.Reflection;
using cyraVel.Library0708;


namespace cyraVel.Library0708
{
    [Serializable]
    [MysqlTable(typeof(cs0708), Alias = "Misc")]
    public class Mst_Cly_Misc
    {
        #region Constructors

        public Mst_Cly_Misc()
        {

        }
        /// <summary>
        /// Sets the listed fields only. Cin_No, Din_No, the service tax fields, Reg_No_12A, the
        /// eFiling fields, RfndBy_Chq, CustCd and Ret_Ready keep their field initializers.
        /// </summary>
        public Mst_Cly_Misc(long pCust_Id, string pBst_No, string pCst_No, string pPte_No, string pPtr_No, string pRof_Roc_No, string pTrust_Soc_No, string pAuthrstn_No, string pVat_Tin_No, int pByl_Audit_Yn, int pByl_Status, DateTime pDtls_Given_Dt, double pRfnd_Rcvd_Amt, DateTime pRfnd_Rcvd_Dt, string pRet_Rcpt_No, DateTime pRet_Rcpt_Dt, string pRet_Sectn, string pRet_Area, string pRvsd_Rcpt_No, DateTime pRvsd_Rcpt_Dt)
        {
            this.mCust_Id = pCust_Id;
            this.mBst_No = pBst_No;
            this.mCst_No = pCst_No;
            this.mPte_No = pPte_No;
            this.mPtr_No = pPtr_No;
            this.mRof_Roc_No = pRof_Roc_No;
            this.mTrust_Soc_No = pTrust_Soc_No;
            this.mAuthrstn_No = pAuthrstn_No;
            this.mVat_Tin_No = pVat_Tin_No;
            this.mByl_Audit_Yn = pByl_Audit_Yn;
            this.mByl_Status = pByl_Status;
            this.mDtls_Given_Dt = pDtls_Given_Dt;
            this.mRfnd_Rcvd_Amt = pRfnd_Rcvd_Amt;
            this.mRfnd_Rcvd_Dt = pRfnd_Rcvd_Dt;
            this.mRet_Rcpt_No = pRet_Rcpt_No;
            this.mRet_Rcpt_Dt = pRet_Rcpt_Dt;
            this.mRet_Sectn = pRet_Sectn;
            this.mRet_Area = pRet_Area;
            this.mRvsd_Rcpt_No = pRvsd_Rcpt_No;
            this.mRvsd_Rcpt_Dt = pRvsd_Rcpt_Dt;
        }
        
        /// <summary>
        /// Converts a record of the Library type. The reflection pass runs first and the explicit
        /// assignments come after it, so the assignments win over anything the loop copied.
        /// </summary>
        public Mst_Cly_Misc(Library.Mst_Cly_Misc pMst_Cly_Misc)
        {
            Type tOriginalType = typeof(Library.Mst_Cly_Misc);
            Type tFerrariType = typeof(Mst_Cly_Misc);

            // Walks the public properties of the source type and reads their DataAttribute list,
            // ignoring inherited attributes. A property with no DataAttribute gets an empty array,
            // so the inner loop never runs and that property is not copied.
            foreach (PropertyInfo tPropInfo in tOriginalType.GetProperties())
            {
                var propAttr = (DataAttribute[])tPropInfo.GetCustomAttributes(typeof(DataAttribute), false);

                // Any failure while reading or setting one property, such as a type mismatch or a
                // target with no setter, is swallowed. That property is left at its default and
                // the loop goes on to the next one.
                try
                {
                    // The copy repeats once for each DataAttribute on the property. It writes the
                    // same value each time.
                    for (int index = 0; index < propAttr.Length; index++)
                    {
                        foreach (PropertyInfo tOtherPropInfo in tFerrariType.GetProperties())
                        {
                            // Matches only by exact property name. A source property such as
                            // Bst_No, which has no property of the same name here, is skipped by
                            // this loop and reaches this class only through the explicit lines
                            // below.
                            if (tPropInfo.Name.Equals(tOtherPropInfo.Name))
                            {
                                tOtherPropInfo.SetValue(this, tOriginalType.GetProperty(tPropInfo.Name).GetValue(pMst_Cly_Misc, null), null);
                                break;
                            }
                        }
                    }
                }

                catch (System.Exception)
                {
                }
            }
            // These remap values between differently named properties. Cst_Tin_No writes mCst_No
            // and Rof_No writes mRof_Roc_No, so the source's Cst_No and Rof_Roc_No land in the
            // same backing fields the positional constructor uses.
            this.Vat_Tin_No = pMst_Cly_Misc.Bst_No;
            this.Cst_Tin_No = pMst_Cly_Misc.Cst_No;
            this.Rof_No = pMst_Cly_Misc.Rof_Roc_No;

            // Whatever the source held, the converted record starts with no refund, no return
            // receipt, no section, no ward and no revised receipt. Dates become UtilsDate.DateBad,
            // the amount becomes 0 and the strings become empty.
            this.Dtls_Given_Dt = UtilsDate.DateBad;
            this.Rfnd_Rcvd_Amt = 0;
            this.Rfnd_Rcvd_Dt = UtilsDate.DateBad;
            this.Ret_Rcpt_No = string.Empty;
            this.Ret_Rcpt_Dt = UtilsDate.DateBad;
            this.Ret_Sectn = string.Empty;
            this.Ret_Filed_Ward = string.Empty;
            this.Rvsd_Rcpt_No = string.Empty;
            this.Rvsd_Rcpt_Dt = UtilsDate.DateBad;
        }
        #endregion
        #region Data Fields

        /// <summary>
        /// A Cust_Id of -1 marks a record not yet tied to a customer. It matches the NullValue of
        /// -1L on the Cust_Id property.
        /// </summary>
        private long mCust_Id = -1;
        private string mBst_No = "";
        private string mCst_No = "";
        private string mPte_No = "";
        private string mPtr_No = "";
        private string mRof_Roc_No = "";
        private string mCin_No = "";
        private string mDin_No = "";
        private string mSrvcTx_Code = "";
        private string mSrvcTx_Regn = "";
        private string mTrust_Soc_No = "";
        private string mAuthrstn_No = "";
        private string mVat_Tin_No = "";
        private int mByl_Audit_Yn;
        private int mByl_Status;
        /// <summary>
        /// Every date field starts at UtilsDate.DateBad instead of DateTime's default, and the seed
        /// row passes the same value.
        /// </summary>
        private DateTime mDtls_Given_Dt = UtilsDate.DateBad;
        private double mRfnd_Rcvd_Amt;
        private DateTime mRfnd_Rcvd_Dt = UtilsDate.DateBad;
        private string mRet_Rcpt_No = "";
        private DateTime mRet_Rcpt_Dt = UtilsDate.DateBad;
        private string mRet_Sectn = "";
        private string mRet_Area = "";
        private string mRvsd_Rcpt_No = "";
        private DateTime mRvsd_Rcpt_Dt = UtilsDate.DateBad;
        private string mReg_No_12A = "";
        private DateTime mReg_Dt_12A = UtilsDate.DateBad;

        private string meFylgAckNo = "";
        private DateTime meFylgAckDt = UtilsDate.DateBad;

        /// <summary>
        /// RfndBy_Chq and Ret_Ready default to 1, while Byl_Audit_Yn and Byl_Status default to 0.
        /// Only the positional constructor sets the Byl fields.
        /// </summary>
        private int mRfndBy_Chq = 1;
        private string mCustCd = string.Empty;
        private int mRet_Ready = 1;

        #endregion
        #region Persistent Properties

        #region Non-Editable Props

        /// <summary>
        /// Part of the primary key. It references Mst_Cly_Off with cascade on both rules, so this
        /// row follows its parent customer record.
        /// </summary>
        [DataAttribute(20, NullValue = -1L)]
        [MysqlReferenceColumn(typeof(Mst_Cly_Off), ReferenceRule.Cascade, ReferenceRule.Cascade, PrimaryKey = true)]
        [abstraction.tattva.winforms.TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public long Cust_Id
        {
            get { return mCust_Id; }

            set { mCust_Id = value; }
        }

        /// <summary>
        /// Marked for CSV output only. It has no column or Data attribute, so it does not come from
        /// the MySQL row.
        /// </summary>
        [Csv]
        public string CustCd
        {
            get { return mCustCd; }
            set { mCustCd = value; }
        }

        /// <summary>
        /// Its column attribute sets IncludeInQueryBuilding to false, and it is not marked for CSV.
        /// The copy constructor fills it from the source's Bst_No.
        /// </summary>
        [DataAttribute(25, NullValue = "")]
        [MysqlColumnAttribute(NotNull = false, IncludeInQueryBuilding = false)]
        [abstraction.tattva.winforms.TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public string Vat_Tin_No
        {
            get { return mVat_Tin_No; }
            set { mVat_Tin_No = value; }
        }
        /// <summary>
        /// The property name differs from its backing field: this reads and writes mCst_No.
        /// </summary>
        [Csv]
        [DataAttribute(30, NullValue = "")]
        [MysqlColumnAttribute(NotNull = false, Alias = "CST TIN #")]
        [abstraction.tattva.winforms.TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public string Cst_Tin_No
        {
            get { return mCst_No; }
            set { mCst_No = value; }
        }

        [DataAttribute(25, NullValue = "")]
        [MysqlColumnAttribute(NotNull = false, Alias = "Pte #")]
        [abstraction.tattva.winforms.TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        [Csv]
        public string Pte_No
        {
            get { return mPte_No; }
            set { mPte_No = value; }
        }
        [Csv]
        [DataAttribute(25, NullValue = "")]
        [MysqlColumnAttribute(NotNull = false, Alias = "Ptr #")]
        [abstraction.tattva.winforms.TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public string Ptr_No
        {
            get { return mPtr_No; }
            set { mPtr_No = value; }
        }
        /// <summary>
        /// Backed by mRof_Roc_No, the field the positional constructor's pRof_Roc_No parameter
        /// fills.
        /// </summary>
        [Csv]
        [DataAttribute(25, NullValue = "")]
        [MysqlColumnAttribute(NotNull = false, Alias = "Rof #")]
        [abstraction.tattva.winforms.TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public string Rof_No
        {
            get { return mRof_Roc_No; }
            set { mRof_Roc_No = value; }
        }

        [DataAttribute(25, NullValue = "")]
        [MysqlColumnAttribute(NotNull = false, Alias = "CIN #")]
        [abstraction.tattva.winforms.TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public string Cin_No
        {
            get { return mCin_No; }
            set { mCin_No = value; }
        }

        [DataAttribute(25, NullValue = "")]
        [MysqlColumnAttribute(NotNull = false, Alias = "DIN #")]
        [abstraction.tattva.winforms.TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public string Din_No
        {
            get { return mDin_No; }
            set { mDin_No = value; }
        }

        [DataAttribute(15, NullValue = "")]
        [MysqlColumnAttribute(NotNull = false, Alias = "Service Tax Code")]
        [abstraction.tattva.winforms.TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public string SrvcTx_Code
        {
            get { return mSrvcTx_Code; }
            set { mSrvcTx_Code = value; }
        }

        [DataAttribute(32, NullValue = "")]
        [MysqlColumnAttribute(NotNull = false, Alias = "Service Tax Regn.#")]
        [abstraction.tattva.winforms.TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public string SrvcTx_Regn
        {
            get { return mSrvcTx_Regn; }
            set { mSrvcTx_Regn = value; }
        }

        [DataAttribute(25, NullValue = "")]
        [MysqlColumnAttribute(NotNull = false, Alias = "Trust/Socty #")]
        [abstraction.tattva.winforms.TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        [Csv]
        public string Trust_Soc_No
        {
            get { return mTrust_Soc_No; }
            set { mTrust_Soc_No = value; }
        }

        [DataAttribute(25, NullValue = "")]
        [MysqlColumnAttribute(NotNull = false, Alias = "Authorisation #")]
        [abstraction.tattva.winforms.TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        [Csv]
        public string Authrstn_No
        {
            get { return mAuthrstn_No; }
            set { mAuthrstn_No = value; }
        }

        /// <summary>
        /// Its column attribute sets IncludeInQueryBuilding to false, like Vat_Tin_No and
        /// RfndBy_Chq, although it is still marked for CSV.
        /// </summary>
        [Csv]
        [DataAttribute(1, NullValue = 0)]
        [MysqlColumnAttribute(NotNull = false, IncludeInQueryBuilding = false)]
        [abstraction.tattva.winforms.ComboBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public int Byl_Audit_Yn
        {
            get { return mByl_Audit_Yn; }

            set { mByl_Audit_Yn = value; }
        }

        [Csv]
        [DataAttribute(1, NullValue = 0)]
        [MysqlColumnAttribute(NotNull = false, Alias = "Byl.Status")]
        [abstraction.tattva.winforms.ComboBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public int Byl_Status
        {
            get { return mByl_Status; }

            set { mByl_Status = value; }
        }

        /// <summary>
        /// Date columns carry a Data width of -1. The UI binds to the matching _Str property
        /// instead.
        /// </summary>
        [Csv]
        [DataAttribute(-1, NullValue = "")]
        [MysqlColumnAttribute(NotNull = false, Alias = "Dtl.Given Dt")]
        public DateTime Dtls_Given_Dt
        {
            get { return mDtls_Given_Dt; }
            set { mDtls_Given_Dt = value; }
        }
        /// <summary>
        /// The getter formats Dtls_Given_Dt through UtilsDate.DateToString. The setter parses with
        /// UtilsDate.StringToDate and overwrites the stored date, so a text edit changes the
        /// persisted value.
        /// </summary>
        [abstraction.tattva.winforms.TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public string Dtls_Given_Dt_Str
        {
            get { return UtilsDate.DateToString(Dtls_Given_Dt); }
            set { Dtls_Given_Dt = UtilsDate.StringToDate(value); }
        }
        [Csv]
        [DataAttribute(15, Decimals = 2, NullValue = 0d)]
        [MysqlColumnAttribute(NotNull = false, Alias = "Rfnd.Rcvd.Amt")]
        [abstraction.tattva.winforms.TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public double Rfnd_Rcvd_Amt
        {
            get { return mRfnd_Rcvd_Amt; }

            set { mRfnd_Rcvd_Amt = value; }
        }

        [Csv]
        [DataAttribute(-1, NullValue = "")]
        [MysqlColumnAttribute(NotNull = false, Alias = "Rfnd.Rcvd.Dt")]
        public DateTime Rfnd_Rcvd_Dt
        {
            get { return mRfnd_Rcvd_Dt; }

            set { mRfnd_Rcvd_Dt = value; }
        }

        [abstraction.tattva.winforms.TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public string Rfnd_Rcvd_Dt_Str
        {
            get { return UtilsDate.DateToString(Rfnd_Rcvd_Dt); }
            set { Rfnd_Rcvd_Dt = UtilsDate.StringToDate(value); }
        }

        [DataAttribute(15, NullValue = "")]
        [MysqlColumnAttribute(NotNull = false, Alias = "Rtrn.Rcpt #")]
        [abstraction.tattva.winforms.TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        [Csv]
        public string Ret_Rcpt_No
        {
            get { return mRet_Rcpt_No; }

            set { mRet_Rcpt_No = value; }
        }

        [Csv]
        [DataAttribute(-1, NullValue = "")]
        [MysqlColumnAttribute(NotNull = false, Alias = "Rtrn.Rcpt.Dt")]
        public DateTime Ret_Rcpt_Dt
        {
            get { return mRet_Rcpt_Dt; }

            set { mRet_Rcpt_Dt = value; }
        }

        /// <summary>
        /// Unlike most other _Str companions, this one also carries a Data attribute, with width
        /// 10.
        /// </summary>
        [DataAttribute(10, NullValue = "")]
        [abstraction.tattva.winforms.TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public string Ret_Rcpt_Dt_Str
        {
            get { return UtilsDate.DateToString(Ret_Rcpt_Dt); }
            set { Ret_Rcpt_Dt = UtilsDate.StringToDate(value); }
        }

        [Csv]
        [DataAttribute(8, NullValue = "")]
        [MysqlColumnAttribute(NotNull = false, Alias = "Rtrn.Sectn")]
        [abstraction.tattva.winforms.ComboBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public string Ret_Sectn
        {
            get { return mRet_Sectn; }

            set { mRet_Sectn = value; }
        }

        /// <summary>
        /// Backed by mRet_Area, the field the positional constructor's pRet_Area parameter fills.
        /// </summary>
        [Csv]
        [DataAttribute(20, NullValue = "")]
        [MysqlColumnAttribute(NotNull = false, Alias = "Rtrn.Filed Ward")]
        [abstraction.tattva.winforms.TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public string Ret_Filed_Ward
        {
            get { return mRet_Area; }

            set { mRet_Area = value; }
        }

        [Csv]
        [DataAttribute(15, NullValue = "")]
        [MysqlColumnAttribute(NotNull = false, Alias = "Rvsd.Rcpt.#")]
        [abstraction.tattva.winforms.TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public string Rvsd_Rcpt_No
        {
            get { return mRvsd_Rcpt_No; }

            set { mRvsd_Rcpt_No = value; }
        }

        [Csv]
        [DataAttribute(-1, NullValue = "")]
        [MysqlColumnAttribute(NotNull = false, Alias = "Rvsd.Rcpt.Dt")]
        public DateTime Rvsd_Rcpt_Dt
        {
            get { return mRvsd_Rcpt_Dt; }

            set { mRvsd_Rcpt_Dt = value; }
        }

        [abstraction.tattva.winforms.TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public string Rvsd_Rcpt_Dt_Str
        {
            get { return UtilsDate.DateToString(Rvsd_Rcpt_Dt); }
            set { Rvsd_Rcpt_Dt = UtilsDate.StringToDate(value); }
        }

        /// <summary>
        /// Computed on each read and not mapped to a column. When Ret_Rcpt_No has content under
        /// UtilsString.HasContent, for example "12345", it yields "Revised". An empty or null
        /// Ret_Rcpt_No yields "Original".
        /// </summary>
        public string Rvsd_Orgnl
        {   
            get
            {
                if (!UtilsString.HasContent(this.Ret_Rcpt_No))
                {
                    return "Original";
                }
                return "Revised";
            }
        }

        /// <summary>
        /// It carries the same column alias as Ret_Rcpt_No, and Reg_Dt_12A shares its alias with
        /// Ret_Rcpt_Dt.
        /// </summary>
        [DataAttribute(25, NullValue = "")]
        [Csv]
        [abstraction.tattva.winforms.TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        [MysqlColumnAttribute(NotNull = false, Alias = "Rtrn.Rcpt #")]
        public string Reg_No_12A
        {
            get { return mReg_No_12A; }

            set { mReg_No_12A = value; }
        }

        [Csv]
        [DataAttribute(-1, NullValue = "")]
        [MysqlColumnAttribute(NotNull = false, Alias = "Rtrn.Rcpt.Dt")]
        public DateTime Reg_Dt_12A
        {
            get { return mReg_Dt_12A; }

            set { mReg_Dt_12A = value; }
        }

        [abstraction.tattva.winforms.TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public string Reg_Dt_12A_Str
        {
            get { return UtilsDate.DateToString(Reg_Dt_12A); }
            set { Reg_Dt_12A = UtilsDate.StringToDate(value); }
        }

        [abstraction.tattva.sql.mysql5.MysqlColumn(NotNull = false, Alias = "eFiling Ack. #")]
        [abstraction.tattva.winforms.TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        [DataAttribute(18, NullValue = "")]
        public string eFylgAckNo
        {
            get { return meFylgAckNo; }
            set { meFylgAckNo = value; }
        }

        /// <summary>
        /// Not marked for CSV, unlike most other dates here. It is edited through eFylgAckDt_Str.
        /// </summary>
        [DataAttribute(-1, NullValue = "")]
        [MysqlColumn(NotNull = false, Alias = "eFiling Ack.Dt")]
        public DateTime eFylgAckDt
        {
            get { return meFylgAckDt; }
            set { meFylgAckDt = value; }
        }

        [DataAttribute(10, NullValue = "")]
        [abstraction.tattva.winforms.TextBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public string eFylgAckDt_Str
        {
            get { return UtilsDate.DateToString(eFylgAckDt); }
            set { eFylgAckDt = UtilsDate.StringToDate(value); }
        }

        #endregion

        #region Editable Props

        [DataAttribute(1, NullValue = 0)]
        [MysqlColumnAttribute(NotNull = false, IncludeInQueryBuilding = false)]
        [abstraction.tattva.winforms.ComboBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public int RfndBy_Chq
        {
            get { return mRfndBy_Chq; }

            set { mRfndBy_Chq = value; }
        }

        /// <summary>
        /// Defaults to 1 through mRet_Ready. RepoWidth is 5 while the Data width is 1.
        /// </summary>
        [DataAttribute(1, NullValue = 0, RepoWidth = 5)]
        [MysqlColumnAttribute(NotNull = false, Alias = "Ret.Ready")]
        [abstraction.tattva.winforms.ComboBox(DataSourceUpdateMode = System.Windows.Forms.DataSourceUpdateMode.Never)]
        public int Ret_Ready
        {
            get { return mRet_Ready; }

            set { mRet_Ready = value; }
        }

        #endregion

        #region Initial Data

        /// <summary>
        /// Starts as an empty array so InitialMstData is never null. The static constructor
        /// replaces it.
        /// </summary>
        private static Mst_Cly_Misc[] sMstInitialData = new Mst_Cly_Misc[] { };
        /// <summary>
        /// Exposed through the InitialData attribute as the seed rows for this table.
        /// </summary>
        [InitialData]
        public static Mst_Cly_Misc[] InitialMstData
        {
            get { return Mst_Cly_Misc.sMstInitialData; }
        }

        /// <summary>
        /// Runs once, before the type is first used. It builds exactly one seed row.
        /// </summary>
        static Mst_Cly_Misc()
        {
            List<Mst_Cly_Misc> tList = new List<Mst_Cly_Misc>();

            Mst_Cly_Misc TMK = null;

            // The seed row has Cust_Id 1, Byl_Audit_Yn 0, Byl_Status 1, a refund amount of 0 and
            // DateBad for every date. Its string arguments are null, which overwrites the
            // empty-string defaults of those fields.
            TMK = new Mst_Cly_Misc(1, null, null, null, null, null, null, null, null, 0, 1, UtilsDate.DateBad, 0, UtilsDate.DateBad, null, UtilsDate.DateBad, null, null, null, UtilsDate.DateBad); tList.Add(TMK);

            Mst_Cly_Misc.sMstInitialData = tList.ToArray();
        }

        #endregion

        #endregion
    }
}
